/*
 * Runs a back-pressure regulator test on the sample manager through a remote interface and shows
 * and prints its results inside a shared diagnostic dialog. The constructor that takes an
 * IRemoteSM passes the dialog's own controls to base-class properties. The overrides then supply
 * the instrument steps: Start asks the remote side to begin, GetStatusAndData and GetResults pull
 * XML from it, and DisplayResults fills the value labels and keeps that XML in xmlResult. The
 * print button turns the stored XML into text through XmlToText. The Activated and Deactivate
 * handlers swap the F1 help target in and back out.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Resources;
using System.Text;              // for StringBuilder
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class SMBackPressRegTest : Talrelor.DALLENOR.DiagDialogBaseClass
	{
        /// <summary>
        /// Localized yes and no text shown in consoleLabel99 for TestFinished. It is set only in
        /// the IRemoteSM constructor, so it stays null when the form is built with the
        /// parameterless one.
        /// </summary>
        private string YES;
        private string NO;
		private Talrelor.DALLENOR.ConsoleButton startStopButton;
		private Talrelor.Controls.CounterControl runtimeCounter;
		private Talrelor.DALLENOR.ConsoleLabel label15;
		private Talrelor.DALLENOR.ConsoleButton closeButton;
		private Talrelor.DALLENOR.ConsolePanel resultsPanel;
		private Talrelor.DALLENOR.ConsoleLabel consoleLabel2;
		private Talrelor.DALLENOR.ConsoleLabel consoleLabel9;
		private Talrelor.DALLENOR.ConsoleLabel functionState;
		private Talrelor.DALLENOR.ConsoleLabel consoleLabel5;
		private Talrelor.DALLENOR.ConsoleLabel consoleLabel6;
		private Talrelor.DALLENOR.ConsoleLabel consoleLabel18;
		private Talrelor.DALLENOR.ConsoleLabel consoleLabel101;
		private Talrelor.DALLENOR.ConsoleLabel consoleLabel100;
		private Talrelor.DALLENOR.ConsoleLabel consoleLabel103;
		private Talrelor.DALLENOR.ConsoleButton printButton;
		private Talrelor.DALLENOR.ConsoleLabel consoleLabel102;
		private Talrelor.DALLENOR.ConsoleLabel stdPressureUnits;
		private Talrelor.DALLENOR.ConsoleLabel avePressureUnits;
		private Talrelor.DALLENOR.ConsoleLabel endPressureUnits;
		private Talrelor.DALLENOR.ConsoleButton resultsButton;
        private Talrelor.DALLENOR.ConsoleLabel startPressureUnits;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel4;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel99;
		/// <summary>
		/// Outer XML of the last results shown. It is null until DisplayResults runs and is read
		/// only when printing.
		/// </summary>
		private string xmlResult;

        /// <summary>
        /// Help file and keyword that were active before this dialog was activated. They are held
        /// from Activated until Deactivate puts them back.
        /// </summary>
        private string filename;
        private string keyword;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;

        private System.ComponentModel.Container components = null;
        private IRemoteSM iRemoteSM = null;     // remote interface to SM

        private IdentityInfo identityInfo = Identity.Info();        // Information about talrelor assembly.

		/// <summary>
		/// Builds the controls only. iRemoteSM stays null and no controls are passed to the base
		/// class, so every override that calls iRemoteSM needs the other constructor.
		/// </summary>
		public SMBackPressRegTest()
		{
			try
			{
				// Required for Windows Form Designer support
				InitializeComponent();
			}
            catch (System.Exception exception)
			{
				// The exception is logged and swallowed, so the form is still created with
				// whatever controls InitializeComponent finished.
				TraceLog.WriteException(exception);
			}
		}

		/// <summary>
		/// Used when the dialog drives a real instrument. The order matters: iRemoteSM must be
		/// assigned before AutosamplerName is read. Any exception here is logged and not rethrown,
		/// so the dialog can open only partly set up.
		/// </summary>
		public SMBackPressRegTest(IRemoteSM iRemote)
		{
			try
			{
				// Required for Windows Form Designer support
				InitializeComponent();
                // Replaces the designer's literal unit text with the localized minutes string.
                runtimeCounter.Units = Resources.GetString("Units_Minutes");

                YES = Resources.GetICSEnumeration("gBoolean", "BooleanYes_1A");
                NO = Resources.GetICSEnumeration("gBoolean", "BooleanNo_0A");

                iRemoteSM = iRemote;
				// Unit labels are set once at construction. If the user changes pressure units
				// while the dialog is open, they go stale.
				startPressureUnits.Text = Globals.PressureUnits;
				endPressureUnits.Text  = Globals.PressureUnits;
				avePressureUnits.Text  = Globals.PressureUnits;
				stdPressureUnits.Text  = Globals.PressureUnits;
                // These properties belong to the base class. The controls are handed to it here
                // rather than driven from this file.
                StartStopButton = startStopButton;
                CloseButton = closeButton;
                FunctionStateLabel = functionState;
                RuntimeCounter = runtimeCounter;

                // Start out with the results panel blank until we have valid results 
                BottomControl = resultsPanel;

                // Start out with the Show Results button hidden until we have valid results.
                ResultsButton = resultsButton;

                // A null iRemote throws here. The catch then leaves FunctionNameToLog and
                // FunctionName unset, because they are assigned after this line.
                InstrIdentifier = iRemoteSM.AutosamplerName;

                // text to be used when logging to the WebLogFile
                FunctionNameToLog = Resources.GetString("BackPressRegTestLog");
                FunctionName = Resources.GetICSEnumeration("tFunction", "Fid_BackPressRegulatorTest_1032");		// 1032
            }
            catch (System.Exception exception)
			{
				TraceLog.WriteException(exception);
			}
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMBackPressRegTest));
            this.startStopButton = new Talrelor.DALLENOR.ConsoleButton();
            this.closeButton = new Talrelor.DALLENOR.ConsoleButton();
            this.runtimeCounter = new Talrelor.Controls.CounterControl();
            this.label15 = new Talrelor.DALLENOR.ConsoleLabel();
            this.resultsPanel = new Talrelor.DALLENOR.ConsolePanel();
            this.consoleLabel4 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel99 = new Talrelor.DALLENOR.ConsoleLabel();
            this.startPressureUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel103 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel102 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel101 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel100 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel18 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel6 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel5 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel9 = new Talrelor.DALLENOR.ConsoleLabel();
            this.endPressureUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.avePressureUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.stdPressureUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel2 = new Talrelor.DALLENOR.ConsoleLabel();
            this.printButton = new Talrelor.DALLENOR.ConsoleButton();
            this.functionState = new Talrelor.DALLENOR.ConsoleLabel();
            this.resultsButton = new Talrelor.DALLENOR.ConsoleButton();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).BeginInit();
            this.resultsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel99)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel101)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.avePressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stdPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // startStopButton
            // 
            this.startStopButton.BackColor = System.Drawing.Color.GreenYellow;
            this.startStopButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Solid;
            this.startStopButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BlackText;
            this.startStopButton.Exclusive = false;
            this.startStopButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.startStopButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.startStopButton.ForeColor = System.Drawing.Color.Black;
            this.startStopButton.HasError = false;
            this.startStopButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.startStopButton, "startStopButton");
            this.startStopButton.Name = "startStopButton";
            this.startStopButton.Offline = false;
            this.startStopButton.TabIndex = 5;
            this.startStopButton.ToolTip = "";
            this.startStopButton.UseVisualStyleBackColor = false;
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.GreenYellow;
            this.closeButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Solid;
            this.closeButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BlackText;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Exclusive = false;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.closeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.closeButton.ForeColor = System.Drawing.Color.Black;
            this.closeButton.HasError = false;
            this.closeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.closeButton.Offline = false;
            this.closeButton.TabIndex = 4;
            this.closeButton.ToolTip = "";
            this.closeButton.UseVisualStyleBackColor = false;
            // 
            // runtimeCounter
            // 
            this.runtimeCounter.AboveSetPointFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.AboveWarningPointFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.runtimeCounter.BackFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.runtimeCounter.BelowSetFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.runtimeCounter.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NavyMedium;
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
            this.runtimeCounter.TabIndex = 5;
            this.runtimeCounter.Text = null;
            this.runtimeCounter.Unbounded = true;
            this.runtimeCounter.Units = "min";
            this.runtimeCounter.Value = 0;
            this.runtimeCounter.WarningPoint = 90;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.label15.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.label15.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.GrayLargeBold;
            this.label15.DecimalPlaces = -1;
            this.label15.Exclusive = false;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.SlateGray;
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.label15.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.label15.Offline = false;
            this.label15.TabIndex = 6;
            this.label15.WordWrap = false;
            // 
            // resultsPanel
            // 
            this.resultsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.resultsPanel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.resultsPanel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Black;
            this.resultsPanel.Controls.Add(this.consoleLabel4);
            this.resultsPanel.Controls.Add(this.consoleLabel99);
            this.resultsPanel.Controls.Add(this.startPressureUnits);
            this.resultsPanel.Controls.Add(this.consoleLabel103);
            this.resultsPanel.Controls.Add(this.consoleLabel102);
            this.resultsPanel.Controls.Add(this.consoleLabel101);
            this.resultsPanel.Controls.Add(this.consoleLabel100);
            this.resultsPanel.Controls.Add(this.consoleLabel18);
            this.resultsPanel.Controls.Add(this.consoleLabel6);
            this.resultsPanel.Controls.Add(this.consoleLabel5);
            this.resultsPanel.Controls.Add(this.consoleLabel9);
            this.resultsPanel.Controls.Add(this.endPressureUnits);
            this.resultsPanel.Controls.Add(this.avePressureUnits);
            this.resultsPanel.Controls.Add(this.stdPressureUnits);
            this.resultsPanel.Controls.Add(this.consoleLabel2);
            this.resultsPanel.Controls.Add(this.printButton);
            this.resultsPanel.Exclusive = false;
            this.resultsPanel.Font = new System.Drawing.Font("Courier New", 12F);
            this.resultsPanel.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.resultsPanel, "resultsPanel");
            this.resultsPanel.Name = "resultsPanel";
            this.resultsPanel.Offline = false;
            this.resultsPanel.RoundedCorners = true;
            this.resultsPanel.TabIndex = 8;
            // 
            // consoleLabel4
            // 
            this.consoleLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel4.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.consoleLabel4.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.PromptText;
            this.consoleLabel4.DecimalPlaces = -1;
            this.consoleLabel4.Exclusive = false;
            this.consoleLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel4.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel4, "consoleLabel4");
            this.consoleLabel4.Name = "consoleLabel4";
            this.consoleLabel4.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.consoleLabel4.Offline = false;
            this.consoleLabel4.TabIndex = 50;
            this.consoleLabel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel4.WordWrap = false;
            // 
            // consoleLabel99
            // 
            this.consoleLabel99.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel99.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.consoleLabel99.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NavyBold;
            this.consoleLabel99.DecimalPlaces = -1;
            this.consoleLabel99.Exclusive = false;
            this.consoleLabel99.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel99.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel99.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel99, "consoleLabel99");
            this.consoleLabel99.Name = "consoleLabel99";
            this.consoleLabel99.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.consoleLabel99.Offline = false;
            this.consoleLabel99.TabIndex = 49;
            this.consoleLabel99.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel99.WordWrap = false;
            // 
            // startPressureUnits
            // 
            this.startPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.startPressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.startPressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.PromptText;
            this.startPressureUnits.DecimalPlaces = -1;
            this.startPressureUnits.Exclusive = false;
            this.startPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.startPressureUnits.ForeColor = System.Drawing.Color.Navy;
            this.startPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.startPressureUnits, "startPressureUnits");
            this.startPressureUnits.Name = "startPressureUnits";
            this.startPressureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.startPressureUnits.Offline = false;
            this.startPressureUnits.TabIndex = 45;
            this.startPressureUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.startPressureUnits.WordWrap = false;
            // 
            // consoleLabel103
            // 
            this.consoleLabel103.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel103.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.consoleLabel103.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NavyBold;
            this.consoleLabel103.DecimalPlaces = -1;
            this.consoleLabel103.Exclusive = false;
            this.consoleLabel103.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel103.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel103.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel103, "consoleLabel103");
            this.consoleLabel103.Name = "consoleLabel103";
            this.consoleLabel103.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.consoleLabel103.Offline = false;
            this.consoleLabel103.TabIndex = 33;
            this.consoleLabel103.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel103.WordWrap = false;
            // 
            // consoleLabel102
            // 
            this.consoleLabel102.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel102.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.consoleLabel102.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NavyBold;
            this.consoleLabel102.DecimalPlaces = -1;
            this.consoleLabel102.Exclusive = false;
            this.consoleLabel102.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel102.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel102.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel102, "consoleLabel102");
            this.consoleLabel102.Name = "consoleLabel102";
            this.consoleLabel102.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.consoleLabel102.Offline = false;
            this.consoleLabel102.TabIndex = 32;
            this.consoleLabel102.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel102.WordWrap = false;
            // 
            // consoleLabel101
            // 
            this.consoleLabel101.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel101.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.consoleLabel101.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NavyBold;
            this.consoleLabel101.DecimalPlaces = -1;
            this.consoleLabel101.Exclusive = false;
            this.consoleLabel101.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel101.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel101.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel101, "consoleLabel101");
            this.consoleLabel101.Name = "consoleLabel101";
            this.consoleLabel101.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.consoleLabel101.Offline = false;
            this.consoleLabel101.TabIndex = 31;
            this.consoleLabel101.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel101.WordWrap = false;
            // 
            // consoleLabel100
            // 
            this.consoleLabel100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel100.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.consoleLabel100.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NavyBold;
            this.consoleLabel100.DecimalPlaces = -1;
            this.consoleLabel100.Exclusive = false;
            this.consoleLabel100.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel100.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel100.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel100, "consoleLabel100");
            this.consoleLabel100.Name = "consoleLabel100";
            this.consoleLabel100.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.consoleLabel100.Offline = false;
            this.consoleLabel100.TabIndex = 30;
            this.consoleLabel100.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel100.WordWrap = false;
            // 
            // consoleLabel18
            // 
            this.consoleLabel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel18.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.consoleLabel18.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.PromptText;
            this.consoleLabel18.DecimalPlaces = -1;
            this.consoleLabel18.Exclusive = false;
            this.consoleLabel18.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel18.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel18, "consoleLabel18");
            this.consoleLabel18.Name = "consoleLabel18";
            this.consoleLabel18.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.consoleLabel18.Offline = false;
            this.consoleLabel18.TabIndex = 23;
            this.consoleLabel18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel18.WordWrap = false;
            // 
            // consoleLabel6
            // 
            this.consoleLabel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel6.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.consoleLabel6.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.PromptText;
            this.consoleLabel6.DecimalPlaces = -1;
            this.consoleLabel6.Exclusive = false;
            this.consoleLabel6.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel6.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel6, "consoleLabel6");
            this.consoleLabel6.Name = "consoleLabel6";
            this.consoleLabel6.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.consoleLabel6.Offline = false;
            this.consoleLabel6.TabIndex = 20;
            this.consoleLabel6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel6.WordWrap = false;
            // 
            // consoleLabel5
            // 
            this.consoleLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel5.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.consoleLabel5.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.PromptText;
            this.consoleLabel5.DecimalPlaces = -1;
            this.consoleLabel5.Exclusive = false;
            this.consoleLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel5.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel5, "consoleLabel5");
            this.consoleLabel5.Name = "consoleLabel5";
            this.consoleLabel5.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.consoleLabel5.Offline = false;
            this.consoleLabel5.TabIndex = 19;
            this.consoleLabel5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel5.WordWrap = false;
            // 
            // consoleLabel9
            // 
            this.consoleLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel9.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.consoleLabel9.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.PromptText;
            this.consoleLabel9.DecimalPlaces = -1;
            this.consoleLabel9.Exclusive = false;
            this.consoleLabel9.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel9.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel9, "consoleLabel9");
            this.consoleLabel9.Name = "consoleLabel9";
            this.consoleLabel9.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.consoleLabel9.Offline = false;
            this.consoleLabel9.TabIndex = 11;
            this.consoleLabel9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel9.WordWrap = false;
            // 
            // endPressureUnits
            // 
            this.endPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.endPressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.endPressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.PromptText;
            this.endPressureUnits.DecimalPlaces = -1;
            this.endPressureUnits.Exclusive = false;
            this.endPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.endPressureUnits.ForeColor = System.Drawing.Color.Navy;
            this.endPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.endPressureUnits, "endPressureUnits");
            this.endPressureUnits.Name = "endPressureUnits";
            this.endPressureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.endPressureUnits.Offline = false;
            this.endPressureUnits.TabIndex = 16;
            this.endPressureUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.endPressureUnits.WordWrap = false;
            // 
            // avePressureUnits
            // 
            this.avePressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.avePressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.avePressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.PromptText;
            this.avePressureUnits.DecimalPlaces = -1;
            this.avePressureUnits.Exclusive = false;
            this.avePressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.avePressureUnits.ForeColor = System.Drawing.Color.Navy;
            this.avePressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.avePressureUnits, "avePressureUnits");
            this.avePressureUnits.Name = "avePressureUnits";
            this.avePressureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.avePressureUnits.Offline = false;
            this.avePressureUnits.TabIndex = 17;
            this.avePressureUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.avePressureUnits.WordWrap = false;
            // 
            // stdPressureUnits
            // 
            this.stdPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.stdPressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.stdPressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.PromptText;
            this.stdPressureUnits.DecimalPlaces = -1;
            this.stdPressureUnits.Exclusive = false;
            this.stdPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.stdPressureUnits.ForeColor = System.Drawing.Color.Navy;
            this.stdPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.stdPressureUnits, "stdPressureUnits");
            this.stdPressureUnits.Name = "stdPressureUnits";
            this.stdPressureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.stdPressureUnits.Offline = false;
            this.stdPressureUnits.TabIndex = 44;
            this.stdPressureUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.stdPressureUnits.WordWrap = false;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Bitmap;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LabelText;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.TabIndex = 0;
            this.consoleLabel2.WordWrap = false;
            // 
            // printButton
            // 
            this.printButton.BackColor = System.Drawing.Color.GreenYellow;
            this.printButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Solid;
            this.printButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BlackText;
            this.printButton.Enabled = false;
            this.printButton.Exclusive = false;
            this.printButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.printButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.printButton.ForeColor = System.Drawing.Color.Black;
            this.printButton.HasError = false;
            this.printButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.printButton, "printButton");
            this.printButton.Name = "printButton";
            this.printButton.Offline = false;
            this.printButton.TabIndex = 4;
            this.printButton.ToolTip = "";
            this.printButton.UseVisualStyleBackColor = false;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // functionState
            // 
            this.functionState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.functionState.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.functionState.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NavyLargeBold;
            this.functionState.DecimalPlaces = -1;
            this.functionState.Exclusive = false;
            this.functionState.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.functionState.ForeColor = System.Drawing.Color.Navy;
            this.functionState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.functionState, "functionState");
            this.functionState.Name = "functionState";
            this.functionState.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.TextOnly;
            this.functionState.Offline = false;
            this.functionState.TabIndex = 23;
            this.functionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.functionState.WordWrap = false;
            // 
            // resultsButton
            // 
            this.resultsButton.BackColor = System.Drawing.Color.GreenYellow;
            this.resultsButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Solid;
            this.resultsButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BlackText;
            this.resultsButton.Exclusive = false;
            this.resultsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.resultsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.resultsButton.ForeColor = System.Drawing.Color.Black;
            this.resultsButton.HasError = false;
            this.resultsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.resultsButton, "resultsButton");
            this.resultsButton.Name = "resultsButton";
            this.resultsButton.Offline = false;
            this.resultsButton.TabIndex = 26;
            this.resultsButton.ToolTip = "";
            this.resultsButton.UseVisualStyleBackColor = false;
            // 
            // SMBackPressRegTest
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.resultsButton);
            this.Controls.Add(this.functionState);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.runtimeCounter);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.startStopButton);
            this.Controls.Add(this.resultsPanel);
            this.Name = "SMBackPressRegTest";
            this.Deactivate += new System.EventHandler(this.SMBackPressRegTest_Deactivate);
            this.Activated += new System.EventHandler(this.SMBackPressRegTest_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).EndInit();
            this.resultsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel99)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel101)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel100)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.avePressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stdPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Any exception from disposal is caught and dropped, so closing the dialog never surfaces
		/// an error to the caller.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
            catch (System.Exception)
			{
			}
		}
        
		/// <summary>
		/// Only the value labels are cleared. The unit labels keep the text set in the constructor.
		/// </summary>
		protected override void ClearResults()
		{
			consoleLabel99.Text = "";
			consoleLabel100.Text = "";
			consoleLabel101.Text = "";
			consoleLabel102.Text = "";
			consoleLabel103.Text = "";
		}

		/// <summary>
		/// The results are always XML, so xmlResults is set to true whenever the remote call
		/// returns.
		/// </summary>
		protected override void GetResults(out string resultsXml, out bool xmlResults)
		{
			// The out string is whatever the remote call returns. No parsing or checking happens
			// here; DisplayResults reads it later as XML.
			iRemoteSM.GetTestBackPressRegResults (out resultsXml);
			xmlResults = true;
		}

		/// <summary>
		/// Print is disabled before the run starts, so results from an earlier run cannot be
		/// printed while a new test is in progress. The return value is the instrument's answer to
		/// the start request.
		/// </summary>
		protected override bool Start()
		{
			printButton.Enabled = false;
			return iRemoteSM.TestBackPressReg();
		}

		/// <summary>
		/// Aborting resets the whole autosampler rather than just stopping the test.
		/// </summary>
		protected override void InstrumentAbort()
		{
			iRemoteSM.ResetAutosampler();
		}

        /// <summary>
        /// Results arrive as XML with TestFinished, StartPressPsi, EndPressPsi, AvrPressPsi and
        /// StdDevPressPsi child elements. A missing element makes the indexer return null and the
        /// InnerText access throws. The raw XML is kept so printing can rebuild the text later.
        /// </summary>
        protected override void DisplayResults(XmlNode resultsRoot)
        {
            // OuterXml keeps the root element itself. When XmlToText reloads this string, its
            // DocumentElement is the same results node, so the same child names work there.
            xmlResult = resultsRoot.OuterXml;

            // use Localize in resources to get bool as a string
            if (resultsRoot["TestFinished"].InnerText == "true")
                consoleLabel99.Text = YES;
            else
                consoleLabel99.Text = NO;

            // LocalizePressure receives the raw psi text from the instrument. The unit name sits
            // in the separate unit labels set by the constructor, so these labels hold only the
            // converted value.
            consoleLabel100.Text = Globals.LocalizePressure(resultsRoot["StartPressPsi"].InnerText);
            consoleLabel101.Text = Globals.LocalizePressure(resultsRoot["EndPressPsi"].InnerText);
            consoleLabel102.Text = Globals.LocalizePressure(resultsRoot["AvrPressPsi"].InnerText);
            consoleLabel103.Text = Globals.LocalizePressure(resultsRoot["StdDevPressPsi"].InnerText);

            // Print is enabled only once results have been shown, so printButton_Click never runs
            // before xmlResult is set. Start disables it again for the next run.
            printButton.Enabled = true;
        }

		/// <summary>
		/// The base class expects a queue of status items. Only the sample manager's status XML is
		/// enqueued.
		/// </summary>
		protected override Queue GetStatusAndData()
		{
			// A fresh queue is built on each call and holds exactly one item, the current status
			// XML.
			Queue Q = new Queue();
			Q.Enqueue (iRemoteSM.AutosamplerStatusXml);
			return Q;
		}

		private void printButton_Click(object sender, System.EventArgs e)
		{
            // xmlResult is already set at this point, because the button is enabled only at the
            // end of DisplayResults.
            string resultsText = XmlToText(xmlResult);
            Print(resultsText);
		}

        /// <summary>
 		/// Converts the XML string to a formatted test results string to be printed.
 		/// </summary>
 		/// <param name="xmlIn">XML string containing the test results.</param>
 		/// <returns>Formatted results string.</returns>
        public static string XmlToText(string xmlIn)
        {
            // If the XML can't be parsed or an element is missing, the raw XML is returned and
            // printed instead, so a print never fails outright.
            string resultsText = "";
            try
            {
                string testName = Resources.GetString("SMBackPressRegTest_BackPressRegLog");
                string title = Resources.GetString("SMBackPressRegTest_BackPressReg");

                #region results
                XmlDocument doc = new XmlDocument();
                // Resolution of external entities is turned off before LoadXml, so loading the
                // results never fetches outside resources.
                doc.XmlResolver = null;
                // Malformed XML makes LoadXml throw. The catch below then sends the raw string to
                // the printer instead.
                doc.LoadXml(xmlIn);
                XmlNode result = doc.DocumentElement;

                StringBuilder builder = new StringBuilder();

                // SMTest_Results takes the localized test name as {0}. The resource text controls
                // any line breaks between sections.
                builder.AppendFormat(Resources.GetString("SMTest_Results"), testName);

                builder.Append(Resources.GetString("SM_TestPrompt"));
                // The test passes only on the exact lowercase text "true". "True" or "1" counts as
                // failed, matching how the dialog shows YES/NO.
                if (result["TestFinished"].InnerText == "true")
                    builder.Append(Resources.GetString("SMTest_Passed"));
                else
                    builder.Append(Resources.GetString("SMTest_Failed"));

                // Each format string takes {0} as the value converted from psi into the user's
                // units and {1} as the unit name.
                builder.AppendFormat(Resources.GetString("SM_StartPressure"), Globals.LocalizePressure(result["StartPressPsi"].InnerText), Globals.PressureUnits);
                // End, average and standard deviation follow the same pattern as the start line.
                // For a passed run the result is a header, then the prompt with the passed text,
                // then four pressure lines in the order start, end, average, standard deviation.
                builder.AppendFormat(Resources.GetString("SM_EndPressure"), Globals.LocalizePressure(result["EndPressPsi"].InnerText), Globals.PressureUnits);
                builder.AppendFormat(Resources.GetString("SMBackPressRegTest_AveragePressure"), Globals.LocalizePressure(result["AvrPressPsi"].InnerText), Globals.PressureUnits);
                builder.AppendFormat(Resources.GetString("SMBackPressRegTest_StdDevPressure"), Globals.LocalizePressure(result["StdDevPressPsi"].InnerText), Globals.PressureUnits);

                // Text is produced only when every element was found and converted. Any throw
                // before this point leaves resultsText empty until the catch replaces it.
                resultsText = builder.ToString();
                #endregion
            }
            catch (System.Exception exception)
            {
                TraceLog.WriteException(exception);
                // Falls back to the unformatted XML string, so the print still shows the measured
                // values, only without layout.
                resultsText = xmlIn;
            }

            return resultsText;
        }

        /// <summary>
        /// Results are shown automatically only if the user has not already opened them.
        /// </summary>
        protected override void OnDiagResultsAvailable()
        {
            // resultsButton_Click is inherited and is called here as if the user had pressed the
            // button. bShowResults is a base-class flag that stops the results from being toggled
            // again when they are already open.
            if (!bShowResults)
                resultsButton_Click(this, new EventArgs());
        }

        /// <summary>
        /// The previous F1 help target is saved before this dialog takes it over. Deactivate
        /// restores it, so the pair must stay matched.
        /// </summary>
        private void SMBackPressRegTest_Activated(object sender, System.EventArgs e)
        {
            // Captures the current help target by ref into filename and keyword before it is
            // replaced with this dialog's page.
            F1HelpFilter.GetHelpID(ref filename, ref keyword);
            F1HelpFilter.SetHelpID(this, SMGlobals.HelpFile, @"/Maintaining_the_Sample_Manager_and_Organizer/Testing_the_back_pressure_regulator.htm");
        }

        private void SMBackPressRegTest_Deactivate(object sender, System.EventArgs e)
        {
            // Restores the target captured in Activated. If Deactivate fires before any Activated,
            // filename and keyword are still null when passed here.
            F1HelpFilter.SetPreviousHelpID(filename, keyword);
        }
    }
}
