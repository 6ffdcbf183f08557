/*
 * Runs the wash syringe dynamic leak test on an autosampler over a remote interface, as a dialog
 * built on DiagDialogBaseClass. Its overrides supply the hooks the base class calls: start the
 * test, poll status, fetch the results XML, show them, clear them and abort. DisplayResults fills
 * the value labels and stores the results XML in xmlResult. That stored XML feeds
 * printButton_Click, which turns it into a localized text report through the static XmlToText. The
 * print button is enabled only after DisplayResults finishes.
 */
using System;
using System.Text;
using System.Xml;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Talrelor.DALLENOR;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Summary description for WashSyrDynTest.
	/// </summary>
	[ComVisible(false)]
	public class SMWashSyrDynTest : DiagDialogBaseClass
	{
		/// <summary>
		/// Set only by the one-argument constructor; with the parameterless one it stays null, so
		/// every override that calls the instrument would throw NullReferenceException.
		/// </summary>
		private Talrelor.DALLENOR.Remote.IRemoteSM iRemoteSM = null;

		private Microsoft.Samples.LocalizationFilter localizationFilter1;
		/// <summary>
		/// Outer XML of the most recently displayed results; null until DisplayResults has run
		/// once.
		/// </summary>
		private string xmlResult;
		private const int width = 504;
		private System.Windows.Forms.Button	startStopButton;
		private Talrelor.Controls.CounterControl runtimeCounter;
		private ConsoleLabel label15;
		private System.Windows.Forms.Button closeButton;
		private ConsoleLabel consoleLabel2;
		private ConsoleLabel consoleLabel9;
		private ConsoleLabel functionState;
		private ConsoleLabel consoleLabel3;
		private ConsoleLabel consoleLabel101;
		private ConsoleLabel consoleLabel100;
		private ConsoleLabel consoleLabel103;
		private ConsoleLabel consoleLabel102;
		private ConsoleLabel consoleLabel105;
		private ConsoleLabel consoleLabel104;
		private ConsoleLabel consoleLabel30;
		private Talrelor.DALLENOR.ConsolePanel resultsPanel;
		private ConsoleLabel consoleLabel20;
		private ConsoleLabel consoleLabel21;
		private ConsoleLabel consoleLabel4;
		private ConsoleLabel consoleLabel5;
		private ConsoleLabel consoleLabel7;
		private ConsoleLabel consoleLabel10;
		private ConsoleLabel consoleLabel106;
		private ConsoleLabel weakLeakRateLabel;
		private System.Windows.Forms.Button printButton;
		private ConsoleLabel weakMaxPressureUnits;
		private ConsoleLabel strongMaxPressureUnits;
		private ConsoleLabel testPressureUnits;
		private ConsoleLabel strongLeakRateLabel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button resultsButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		// Set display titles
		private string DYNWASHSYR  = Resources.GetString("SM_DynamicWashSyrTest");
		/// <summary>
		/// Resolved once per instance and written into the two "finished" value labels.
		/// </summary>
		private string YES = Resources.GetString("Yes");
		private string NO = Resources.GetString("No");

		/// <summary>
		/// Builds the controls only: it neither sets iRemoteSM nor hands controls to the base
		/// class, and any exception is logged and swallowed.
		/// </summary>
		public SMWashSyrDynTest()
		{
			try
			{
				InitializeComponent();
			}
			catch (Exception ex) { TraceLog.WriteException(ex);}
		}
		/// <summary>
		/// InitializeComponent has to run first, because every later step dereferences a control it
		/// creates; a failure at any step is logged and skips the remaining steps.
		/// </summary>
		public SMWashSyrDynTest(Talrelor.DALLENOR.Remote.IRemoteSM iRemote)
		{
			try
			{
				InitializeComponent();
				// Set after InitializeComponent, which would otherwise leave Units as an empty
				// string.
				this.runtimeCounter.Units = Resources.GetString("Units_Minutes");
				
				iRemoteSM = iRemote;

				// The units depend on the locale
				this.weakMaxPressureUnits.Text = Globals.PressureUnits;
				this.strongMaxPressureUnits.Text = Globals.PressureUnits;
				this.testPressureUnits.Text = Globals.PressureUnits;
				
				// Hand these controls to the base class, which drives the start/stop, close,
				// state, counter and results behaviour through them.
				StartStopButton = this.startStopButton;
				CloseButton = this.closeButton;
				FunctionStateLabel = this.functionState;
				RuntimeCounter = this.runtimeCounter;
				BottomControl = this.resultsPanel;
				ResultsButton = this.resultsButton;

				// The log uses this resource key, while FunctionName below uses the display title
				// key, so logged and shown names can differ.
				FunctionNameToLog = Resources.GetString("SM_WashSyrDynamicLeakTest");

				this.FunctionName = DYNWASHSYR;

				// This dereferences iRemote. If it throws, the exception is logged.
				InstrIdentifier = iRemoteSM.AutosamplerName;
			}
			catch(Exception ex) { TraceLog.WriteException(ex); }
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMWashSyrDynTest));
            this.startStopButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.runtimeCounter = new Talrelor.Controls.CounterControl();
            this.label15 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel4 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel102 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel101 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel100 = new Talrelor.DALLENOR.ConsoleLabel();
            this.weakLeakRateLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel3 = new Talrelor.DALLENOR.ConsoleLabel();
            this.weakMaxPressureUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel9 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel2 = new Talrelor.DALLENOR.ConsoleLabel();
            this.strongMaxPressureUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel105 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel104 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel103 = new Talrelor.DALLENOR.ConsoleLabel();
            this.strongLeakRateLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.functionState = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel10 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel7 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel5 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel30 = new Talrelor.DALLENOR.ConsoleLabel();
            this.resultsPanel = new Talrelor.DALLENOR.ConsolePanel();
            this.consoleLabel106 = new Talrelor.DALLENOR.ConsoleLabel();
            this.testPressureUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel20 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel21 = new Talrelor.DALLENOR.ConsoleLabel();
            this.printButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.resultsButton = new System.Windows.Forms.Button();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel101)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weakLeakRateLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.weakMaxPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strongMaxPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.strongLeakRateLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).BeginInit();
            this.resultsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel106)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel21)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // startStopButton
            // 
            this.startStopButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.startStopButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.startStopButton, "startStopButton");
            this.startStopButton.Name = "startStopButton";
            this.startStopButton.TabIndex = 3;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.closeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 5;
            // 
            // runtimeCounter
            // 
            this.runtimeCounter.AboveSetPointFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.AboveWarningPointFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.runtimeCounter.BackFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.runtimeCounter.BelowSetFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.runtimeCounter.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.EmphasizedSubHeading;
            this.runtimeCounter.CounterHeight = 20;
            this.runtimeCounter.CounterY = 1;
            this.runtimeCounter.DecimalPlaces = 1;
            this.runtimeCounter.EnableThumbDragging = true;
            this.runtimeCounter.EnableWarningPoint = false;
            this.runtimeCounter.Exclusive = false;
            this.runtimeCounter.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.runtimeCounter.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.runtimeCounter, "runtimeCounter");
            this.runtimeCounter.Maximum = 100;
            this.runtimeCounter.Minimum = 0;
            this.runtimeCounter.Name = "runtimeCounter";
            this.runtimeCounter.Offline = false;
            this.runtimeCounter.SetPoint = 100;
            this.runtimeCounter.ShowExtents = true;
            this.runtimeCounter.ShowMaximum = true;
            this.runtimeCounter.ShowSetPointLine = true;
            this.runtimeCounter.ShowTickMarks = false;
            this.runtimeCounter.ShowWarningPointLine = false;
            this.runtimeCounter.TabIndex = 2;
            this.runtimeCounter.Text = null;
            this.runtimeCounter.Unbounded = true;
            this.runtimeCounter.Units = "";
            this.runtimeCounter.Value = 0;
            this.runtimeCounter.WarningPoint = 90;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.label15.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.label15.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ExtendedHeading;
            this.label15.DecimalPlaces = -1;
            this.label15.Exclusive = false;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.SlateGray;
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.label15.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.label15.Offline = false;
            this.label15.TabIndex = 1;
            this.label15.WordWrap = false;
            // 
            // consoleLabel4
            // 
            this.consoleLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel4.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel4.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.consoleLabel4.DecimalPlaces = -1;
            this.consoleLabel4.Exclusive = false;
            this.consoleLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel4.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel4, "consoleLabel4");
            this.consoleLabel4.Name = "consoleLabel4";
            this.consoleLabel4.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel4.Offline = false;
            this.consoleLabel4.TabIndex = 33;
            this.consoleLabel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel4.WordWrap = false;
            // 
            // consoleLabel102
            // 
            this.consoleLabel102.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel102.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel102.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Heading;
            this.consoleLabel102.DecimalPlaces = -1;
            this.consoleLabel102.Exclusive = false;
            this.consoleLabel102.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel102.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel102.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel102, "consoleLabel102");
            this.consoleLabel102.Name = "consoleLabel102";
            this.consoleLabel102.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel102.Offline = false;
            this.consoleLabel102.TabIndex = 32;
            this.consoleLabel102.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel102.WordWrap = false;
            // 
            // consoleLabel101
            // 
            this.consoleLabel101.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel101.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel101.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Heading;
            this.consoleLabel101.DecimalPlaces = -1;
            this.consoleLabel101.Exclusive = false;
            this.consoleLabel101.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel101.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel101.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel101, "consoleLabel101");
            this.consoleLabel101.Name = "consoleLabel101";
            this.consoleLabel101.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel101.Offline = false;
            this.consoleLabel101.TabIndex = 31;
            this.consoleLabel101.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel101.WordWrap = false;
            // 
            // consoleLabel100
            // 
            this.consoleLabel100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel100.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel100.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Heading;
            this.consoleLabel100.DecimalPlaces = -1;
            this.consoleLabel100.Exclusive = false;
            this.consoleLabel100.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel100.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel100.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel100, "consoleLabel100");
            this.consoleLabel100.Name = "consoleLabel100";
            this.consoleLabel100.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel100.Offline = false;
            this.consoleLabel100.TabIndex = 30;
            this.consoleLabel100.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel100.WordWrap = false;
            // 
            // weakLeakRateLabel
            // 
            this.weakLeakRateLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.weakLeakRateLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.weakLeakRateLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.weakLeakRateLabel.DecimalPlaces = -1;
            this.weakLeakRateLabel.Exclusive = false;
            this.weakLeakRateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.weakLeakRateLabel.ForeColor = System.Drawing.Color.Navy;
            this.weakLeakRateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.weakLeakRateLabel, "weakLeakRateLabel");
            this.weakLeakRateLabel.Name = "weakLeakRateLabel";
            this.weakLeakRateLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.weakLeakRateLabel.Offline = false;
            this.weakLeakRateLabel.TabIndex = 20;
            this.weakLeakRateLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.weakLeakRateLabel.WordWrap = false;
            // 
            // consoleLabel3
            // 
            this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.consoleLabel3.DecimalPlaces = -1;
            this.consoleLabel3.Exclusive = false;
            this.consoleLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel3.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
            this.consoleLabel3.Name = "consoleLabel3";
            this.consoleLabel3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel3.Offline = false;
            this.consoleLabel3.TabIndex = 17;
            this.consoleLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel3.WordWrap = false;
            // 
            // weakMaxPressureUnits
            // 
            this.weakMaxPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.weakMaxPressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.weakMaxPressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.weakMaxPressureUnits.DecimalPlaces = -1;
            this.weakMaxPressureUnits.Exclusive = false;
            this.weakMaxPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.weakMaxPressureUnits.ForeColor = System.Drawing.Color.Navy;
            this.weakMaxPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.weakMaxPressureUnits, "weakMaxPressureUnits");
            this.weakMaxPressureUnits.Name = "weakMaxPressureUnits";
            this.weakMaxPressureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.weakMaxPressureUnits.Offline = false;
            this.weakMaxPressureUnits.TabIndex = 15;
            this.weakMaxPressureUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.weakMaxPressureUnits.WordWrap = false;
            // 
            // consoleLabel9
            // 
            this.consoleLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel9.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel9.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.consoleLabel9.DecimalPlaces = -1;
            this.consoleLabel9.Exclusive = false;
            this.consoleLabel9.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel9.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel9, "consoleLabel9");
            this.consoleLabel9.Name = "consoleLabel9";
            this.consoleLabel9.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel9.Offline = false;
            this.consoleLabel9.TabIndex = 11;
            this.consoleLabel9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel9.WordWrap = false;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Caption;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.TabIndex = 0;
            this.consoleLabel2.WordWrap = false;
            // 
            // strongMaxPressureUnits
            // 
            this.strongMaxPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.strongMaxPressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.strongMaxPressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.strongMaxPressureUnits.DecimalPlaces = -1;
            this.strongMaxPressureUnits.Exclusive = false;
            this.strongMaxPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.strongMaxPressureUnits.ForeColor = System.Drawing.Color.Navy;
            this.strongMaxPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.strongMaxPressureUnits, "strongMaxPressureUnits");
            this.strongMaxPressureUnits.Name = "strongMaxPressureUnits";
            this.strongMaxPressureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.strongMaxPressureUnits.Offline = false;
            this.strongMaxPressureUnits.TabIndex = 44;
            this.strongMaxPressureUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.strongMaxPressureUnits.WordWrap = false;
            // 
            // consoleLabel105
            // 
            this.consoleLabel105.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel105.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel105.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Heading;
            this.consoleLabel105.DecimalPlaces = -1;
            this.consoleLabel105.Exclusive = false;
            this.consoleLabel105.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel105.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel105.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel105, "consoleLabel105");
            this.consoleLabel105.Name = "consoleLabel105";
            this.consoleLabel105.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel105.Offline = false;
            this.consoleLabel105.TabIndex = 35;
            this.consoleLabel105.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel105.WordWrap = false;
            // 
            // consoleLabel104
            // 
            this.consoleLabel104.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel104.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel104.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Heading;
            this.consoleLabel104.DecimalPlaces = -1;
            this.consoleLabel104.Exclusive = false;
            this.consoleLabel104.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel104.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel104.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel104, "consoleLabel104");
            this.consoleLabel104.Name = "consoleLabel104";
            this.consoleLabel104.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel104.Offline = false;
            this.consoleLabel104.TabIndex = 34;
            this.consoleLabel104.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel104.WordWrap = false;
            // 
            // consoleLabel103
            // 
            this.consoleLabel103.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel103.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel103.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Heading;
            this.consoleLabel103.DecimalPlaces = -1;
            this.consoleLabel103.Exclusive = false;
            this.consoleLabel103.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel103.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel103.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel103, "consoleLabel103");
            this.consoleLabel103.Name = "consoleLabel103";
            this.consoleLabel103.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel103.Offline = false;
            this.consoleLabel103.TabIndex = 33;
            this.consoleLabel103.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel103.WordWrap = false;
            // 
            // strongLeakRateLabel
            // 
            this.strongLeakRateLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.strongLeakRateLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.strongLeakRateLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.strongLeakRateLabel.DecimalPlaces = -1;
            this.strongLeakRateLabel.Exclusive = false;
            this.strongLeakRateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.strongLeakRateLabel.ForeColor = System.Drawing.Color.Navy;
            this.strongLeakRateLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.strongLeakRateLabel, "strongLeakRateLabel");
            this.strongLeakRateLabel.Name = "strongLeakRateLabel";
            this.strongLeakRateLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.strongLeakRateLabel.Offline = false;
            this.strongLeakRateLabel.TabIndex = 25;
            this.strongLeakRateLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.strongLeakRateLabel.WordWrap = false;
            // 
            // functionState
            // 
            this.functionState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.functionState.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.functionState.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ExtendedBody;
            this.functionState.DecimalPlaces = -1;
            this.functionState.Exclusive = false;
            this.functionState.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.functionState.ForeColor = System.Drawing.Color.Navy;
            this.functionState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.functionState, "functionState");
            this.functionState.Name = "functionState";
            this.functionState.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.functionState.Offline = false;
            this.functionState.TabIndex = 0;
            this.functionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.functionState.WordWrap = false;
            // 
            // consoleLabel10
            // 
            this.consoleLabel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel10.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel10.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.consoleLabel10.DecimalPlaces = -1;
            this.consoleLabel10.Exclusive = false;
            this.consoleLabel10.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel10.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel10, "consoleLabel10");
            this.consoleLabel10.Name = "consoleLabel10";
            this.consoleLabel10.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel10.Offline = false;
            this.consoleLabel10.TabIndex = 49;
            this.consoleLabel10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel10.WordWrap = false;
            // 
            // consoleLabel7
            // 
            this.consoleLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel7.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel7.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.consoleLabel7.DecimalPlaces = -1;
            this.consoleLabel7.Exclusive = false;
            this.consoleLabel7.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel7.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel7, "consoleLabel7");
            this.consoleLabel7.Name = "consoleLabel7";
            this.consoleLabel7.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel7.Offline = false;
            this.consoleLabel7.TabIndex = 48;
            this.consoleLabel7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel7.WordWrap = false;
            // 
            // consoleLabel5
            // 
            this.consoleLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel5.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel5.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.consoleLabel5.DecimalPlaces = -1;
            this.consoleLabel5.Exclusive = false;
            this.consoleLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel5.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel5, "consoleLabel5");
            this.consoleLabel5.Name = "consoleLabel5";
            this.consoleLabel5.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel5.Offline = false;
            this.consoleLabel5.TabIndex = 47;
            this.consoleLabel5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel5.WordWrap = false;
            // 
            // consoleLabel30
            // 
            this.consoleLabel30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel30.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel30.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Caption;
            this.consoleLabel30.DecimalPlaces = -1;
            this.consoleLabel30.Exclusive = false;
            this.consoleLabel30.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel30.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel30, "consoleLabel30");
            this.consoleLabel30.Name = "consoleLabel30";
            this.consoleLabel30.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel30.Offline = false;
            this.consoleLabel30.TabIndex = 0;
            this.consoleLabel30.WordWrap = false;
            // 
            // resultsPanel
            // 
            this.resultsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.resultsPanel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.resultsPanel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Body;
            this.resultsPanel.Controls.Add(this.consoleLabel106);
            this.resultsPanel.Controls.Add(this.testPressureUnits);
            this.resultsPanel.Controls.Add(this.consoleLabel20);
            this.resultsPanel.Controls.Add(this.consoleLabel21);
            this.resultsPanel.Controls.Add(this.printButton);
            this.resultsPanel.Controls.Add(this.consoleLabel2);
            this.resultsPanel.Controls.Add(this.consoleLabel4);
            this.resultsPanel.Controls.Add(this.consoleLabel101);
            this.resultsPanel.Controls.Add(this.consoleLabel100);
            this.resultsPanel.Controls.Add(this.weakLeakRateLabel);
            this.resultsPanel.Controls.Add(this.consoleLabel3);
            this.resultsPanel.Controls.Add(this.weakMaxPressureUnits);
            this.resultsPanel.Controls.Add(this.consoleLabel9);
            this.resultsPanel.Controls.Add(this.consoleLabel102);
            this.resultsPanel.Controls.Add(this.consoleLabel10);
            this.resultsPanel.Controls.Add(this.consoleLabel7);
            this.resultsPanel.Controls.Add(this.consoleLabel5);
            this.resultsPanel.Controls.Add(this.strongMaxPressureUnits);
            this.resultsPanel.Controls.Add(this.consoleLabel105);
            this.resultsPanel.Controls.Add(this.consoleLabel104);
            this.resultsPanel.Controls.Add(this.consoleLabel103);
            this.resultsPanel.Controls.Add(this.strongLeakRateLabel);
            this.resultsPanel.Controls.Add(this.consoleLabel30);
            this.resultsPanel.Exclusive = false;
            this.resultsPanel.Font = new System.Drawing.Font("Courier New", 12F);
            this.resultsPanel.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.resultsPanel, "resultsPanel");
            this.resultsPanel.Name = "resultsPanel";
            this.resultsPanel.Offline = false;
            this.resultsPanel.RoundedCorners = true;
            this.resultsPanel.TabIndex = 25;
            // 
            // consoleLabel106
            // 
            this.consoleLabel106.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel106.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel106.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Heading;
            this.consoleLabel106.DecimalPlaces = -1;
            this.consoleLabel106.Exclusive = false;
            this.consoleLabel106.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel106.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel106.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel106, "consoleLabel106");
            this.consoleLabel106.Name = "consoleLabel106";
            this.consoleLabel106.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel106.Offline = false;
            this.consoleLabel106.TabIndex = 30;
            this.consoleLabel106.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel106.WordWrap = false;
            // 
            // testPressureUnits
            // 
            this.testPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.testPressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.testPressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.testPressureUnits.DecimalPlaces = -1;
            this.testPressureUnits.Exclusive = false;
            this.testPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.testPressureUnits.ForeColor = System.Drawing.Color.Navy;
            this.testPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.testPressureUnits, "testPressureUnits");
            this.testPressureUnits.Name = "testPressureUnits";
            this.testPressureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.testPressureUnits.Offline = false;
            this.testPressureUnits.TabIndex = 15;
            this.testPressureUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.testPressureUnits.WordWrap = false;
            // 
            // consoleLabel20
            // 
            this.consoleLabel20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel20.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel20.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.consoleLabel20.DecimalPlaces = -1;
            this.consoleLabel20.Exclusive = false;
            this.consoleLabel20.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel20.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel20, "consoleLabel20");
            this.consoleLabel20.Name = "consoleLabel20";
            this.consoleLabel20.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel20.Offline = false;
            this.consoleLabel20.TabIndex = 11;
            this.consoleLabel20.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel20.WordWrap = false;
            // 
            // consoleLabel21
            // 
            this.consoleLabel21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel21.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Exclusive;
            this.consoleLabel21.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Caption;
            this.consoleLabel21.DecimalPlaces = -1;
            this.consoleLabel21.Exclusive = false;
            this.consoleLabel21.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel21.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel21, "consoleLabel21");
            this.consoleLabel21.Name = "consoleLabel21";
            this.consoleLabel21.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Automatic;
            this.consoleLabel21.Offline = false;
            this.consoleLabel21.TabIndex = 0;
            this.consoleLabel21.WordWrap = false;
            // 
            // printButton
            // 
            this.printButton.Enabled = false;
            this.printButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.printButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.printButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.printButton, "printButton");
            this.printButton.Name = "printButton";
            this.printButton.TabIndex = 4;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.panel1.Controls.Add(this.resultsButton);
            this.panel1.Controls.Add(this.functionState);
            this.panel1.Controls.Add(this.runtimeCounter);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.startStopButton);
            this.panel1.Controls.Add(this.closeButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // resultsButton
            // 
            this.resultsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.resultsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.resultsButton, "resultsButton");
            this.resultsButton.Name = "resultsButton";
            this.resultsButton.TabIndex = 4;
            // 
            // SMWashSyrDynTest
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.resultsPanel);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SMWashSyrDynTest";
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel101)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel100)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weakLeakRateLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.weakMaxPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strongMaxPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel105)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel104)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.strongLeakRateLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).EndInit();
            this.resultsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel106)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel21)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Any exception during disposal, including from the base class, is swallowed.
			try
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception) { }
		}

		protected override void ClearResults()
		{
			// Clears only the value labels. The leak-rate comparison labels keep their last text.
			consoleLabel100.Text = "";
			// These are the seven labels that DisplayResults fills; xmlResult and the print button
			// are not touched here.
			consoleLabel101.Text = "";
			consoleLabel102.Text = "";
			consoleLabel103.Text = "";
			consoleLabel104.Text = "";
			consoleLabel105.Text = "";
			consoleLabel106.Text = "";
		}

		protected override void GetResults(out string resultsXml, out bool xmlResults)
		{
			// Report the results as XML, so the base class parses them and passes the root element
			// to DisplayResults.
			this.iRemoteSM.GetDynamicTestWashSyrResults(out resultsXml);
			xmlResults = true;
		}

		protected override bool Start()
		{
			// Disable printing at start so results from a previous run cannot be printed while a
			// new test is running.
			printButton.Enabled = false;
			// Flow is stopped before the test is requested from the instrument.
			Globals.StopFlow_click(null, null);
			// The instrument call's return value tells the base class whether the test started.
			return iRemoteSM.DynamicTestWashSyr();
		}

		/// <summary>
		/// An abort is carried out by resetting the whole autosampler through the remote interface.
		/// </summary>
		protected override void InstrumentAbort()
		{
			this.iRemoteSM.ResetAutosampler();
		}

		/// <summary>
		/// Each XmlNode indexer returns null for a missing element, so its InnerText throws; labels
		/// set before that point show new values, later ones keep old text. For example, a missing
		/// StrongFinished leaves the weak fields updated, the strong fields unchanged, and printing
		/// disabled, while xmlResult already holds the new XML.
		/// </summary>
		protected override void DisplayResults(XmlNode resultsRoot)
		{
			// Keep the raw results XML so the print button can rebuild the report later. It is set
			// only here, which is why printing stays disabled until results have been displayed.
			xmlResult = resultsRoot.OuterXml;
                   // Test Pressure
			this.consoleLabel106.Text = Globals.LocalizePressure(resultsRoot["TestPressure"].InnerText);

					// Flush weak pump - Weak Finished
			if (resultsRoot["WeakFinished"].InnerText == "true")
			{
				// The pass flag also picks the leak-rate comparison wording, so the label and the
				// number beside it always agree.
				this.consoleLabel100.Text = YES;
				// Only the exact, case-sensitive text "true" selects the passed wording; "True" or
				// an empty value shows NO.
				this.weakLeakRateLabel.Text = Resources.GetString("SMLeakRateLessThan");
			}
			else
			{
				this.consoleLabel100.Text = NO;
				this.weakLeakRateLabel.Text = Resources.GetString("SMLeakRateGreaterThanOrEqualTo");
			}
					// Flush weak pump - Max press
			this.consoleLabel101.Text = Globals.LocalizePressure(resultsRoot["WeakMaxPressPsi"].InnerText);
					// Flush weak pump - leak rate
			this.consoleLabel102.Text = resultsRoot["WeakLeakRateUlMin"].InnerText;

					// Flush strong pump - Strong Finished
			if (resultsRoot["StrongFinished"].InnerText == "true")
			{
				// The strong block mirrors the weak one. Max pressure goes through
				// LocalizePressure, while the leak rate is shown as received, in microlitres per
				// minute.
				this.consoleLabel103.Text = YES;
				this.strongLeakRateLabel.Text = Resources.GetString("SMLeakRateLessThan");
			}
			else
			{
				this.consoleLabel103.Text = NO;
				this.strongLeakRateLabel.Text = Resources.GetString("SMLeakRateGreaterThanOrEqualTo");
			}
					// Flush strong pump - Max press
			this.consoleLabel104.Text = Globals.LocalizePressure(resultsRoot["StrongMaxPressPsi"].InnerText);

					// Flush strong pump - leak rate
			this.consoleLabel105.Text = resultsRoot["StrongLeakRateUlMin"].InnerText;
			// Printing is enabled only after every field has been filled. An exception on a
			// missing element leaves it disabled.
			printButton.Enabled = true;
		}

		/// <summary>
		/// Builds a new Queue on each call, so callers never share state between polls.
		/// </summary>
		protected override Queue GetStatusAndData()
		{
			Queue theQueue = new Queue();
			// The queue always holds exactly one item, the autosampler status XML.
			theQueue.Enqueue(iRemoteSM.AutosamplerStatusXml);
			return theQueue;
		}

		/// <summary>
		/// bShowResults is owned by the base class; the click handler is invoked directly, as if
		/// the user had pressed the button.
		/// </summary>
		protected override void OnDiagResultsAvailable()
		{
			// Open the results view automatically, unless it is already being shown.
			if (!bShowResults)
				this.resultsButton_Click(this, new EventArgs());
		}

		private void printButton_Click(object sender, System.EventArgs e)
		{
			// xmlResult holds whatever results were last displayed.
			string print = XmlToText(xmlResult);
			// If formatting fails, XmlToText returns its input, so the raw XML text is what gets
			// printed.
			Print(print);
		}

		/// <summary>
		/// Static method useful for converting results to a text string
		/// </summary>
		/// <param name="xmlIn">results in xml format</param>
		/// <returns>results in text format</returns>
		public static string XmlToText(string xmlIn)
		{
			// Assigned on both the success and the catch path, so the method always returns a
			// value.
			string txtOut;
			string units;
			try
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, loading the XML does not fetch external entities or DTDs.
				doc.XmlResolver = null;
				doc.LoadXml(xmlIn);
				XmlNode root = doc.DocumentElement;
				StringBuilder txt = new StringBuilder();
                // Read once and used for both max-pressure lines, so the units shown match the
                // locale LocalizePressure converts to.
                units = Globals.PressureUnits;
				// The title format receives the test's log name as its only argument.
				txt.AppendFormat(Resources.GetString("SMTest_Results"), Resources.GetString("SM_WashSyrDynamicLeakTest"));

				// The report keeps a fixed order: weak section, then strong section. Each section
				// has a heading, the test line, passed or failed, max pressure, then leak rate.
				txt.Append(Resources.GetString("SM_WeakWashResults"));
				txt.Append(Resources.GetString("SMWashSyrTest_Test"));

				string leakRateLogic;
				// Only the exact, case-sensitive text "true" counts as passed. Any other value
				// prints as failed with the "greater than or equal to" leak-rate wording.
				if (root["WeakFinished"].InnerText == "true")
				{
					txt.Append(Resources.GetString("SMTest_Passed"));
					leakRateLogic = Resources.GetString("SMLeakRateLessThan");
				}
				else  
				{
					txt.Append(Resources.GetString("SMTest_Failed"));
					leakRateLogic = Resources.GetString("SMLeakRateGreaterThanOrEqualTo");
				}
							// Flush weak pump - Max press and Leak rate
				txt.AppendFormat(Resources.GetString("SM_MaxPressure"), Globals.LocalizePressure(root["WeakMaxPressPsi"].InnerText), units);
				// The leak rate is printed exactly as received. Only the pressure goes through
				// LocalizePressure.
				txt.AppendFormat(Resources.GetString("SM_LeakRate_MicsPerMin"), leakRateLogic, root["WeakLeakRateUlMin"].InnerText);

				// leakRateLogic is reassigned here, so the strong leak-rate line never carries the
				// weak result's wording.
				txt.Append(Resources.GetString("SM_StrongWashResults"));
				txt.Append(Resources.GetString("SMWashSyrTest_Test"));
				if (root["StrongFinished"].InnerText == "true")
				{
					txt.Append(Resources.GetString("SMTest_Passed"));
					leakRateLogic = Resources.GetString("SMLeakRateLessThan");
				}
				else  
				{
					txt.Append(Resources.GetString("SMTest_Failed"));
					leakRateLogic = Resources.GetString("SMLeakRateGreaterThanOrEqualTo");
				}
				// The value comes first and the units second, matching the argument order used for
				// the weak section.
				txt.AppendFormat(Resources.GetString("SM_MaxPressure"), Globals.LocalizePressure(root["StrongMaxPressPsi"].InnerText), units);
				txt.AppendFormat(Resources.GetString("SM_LeakRate_MicsPerMin"), leakRateLogic, root["StrongLeakRateUlMin"].InnerText);
				txtOut = txt.ToString();
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e, "Error in SMWashSyrDynTest.XmlToText");
				// On any failure, such as a missing element or malformed XML, the report falls
				// back to the raw input string instead of throwing to the caller.
				txtOut = xmlIn;
			}
			// On malformed XML, such as a missing closing tag, LoadXml throws; the catch path then
			// returns xmlIn unchanged, and a null input comes back as null.
			return txtOut;
		}
	}
}
