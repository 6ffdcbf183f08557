/*
 * A diagnostic dialog that runs the autosampler needle seal test through an IRemoteSM connection
 * and shows what it reports. The IRemoteSM constructor hands its controls and names to the
 * DiagDialogBaseClass properties. The overrides start the test, reset the autosampler on abort,
 * return one status message, fetch the results XML and fill four value labels from it.
 * DisplayResults keeps the results XML in xmlResult. The print button reads that copy and turns it
 * into text with XmlToText, so printing depends on results having been shown first.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.Remote;
using System.Runtime.InteropServices;
using Talrelor.Controls;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Diagnostic dialog that runs the autosampler needle seal test.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SMNeedleSealTest : DiagDialogBaseClass
	{
		/// <summary>
		/// These are resolved once, when the object is built. NEEDLESEAL becomes the function name,
		/// and YES or NO fills the finished label.
		/// </summary>
		private string NEEDLESEAL = Resources.GetString("SMNeedleSealTest_NEEDLESEAL");
        private string YES = Resources.GetString("Yes");
        private string NO = Resources.GetString("No");

		const int width = 504;

		private Button startStopButton;
		private CounterControl runtimeCounter;
		private ConsoleLabel label15;
		private Button closeButton;
		private ConsolePanel resultsPanel;
		private ConsoleLabel functionState;
		private Panel panel1;
		private Button resultsButton;
		private ConsoleLabel consoleLabel8;
		private ConsoleLabel consoleLabel99;
		private ConsoleLabel consoleLabel102;
		private ConsoleLabel consoleLabel101;
		private ConsoleLabel consoleLabel100;
		private ConsoleLabel consoleLabel4;
		private ConsoleLabel consoleLabel3;
		private ConsoleLabel consoleLabel13;
		private ConsoleLabel pressureUnits;
		private ConsoleLabel consoleLabel1;
		private ConsoleLabel consoleLabel9;
		private ConsoleLabel consoleLabel2;
		private Button printButton;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;

		/// <summary>
		/// Outer XML of the last results shown. It is null until DisplayResults runs, and it is
		/// replaced on each later run.
		/// </summary>
		private string xmlResult;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Only the IRemoteSM constructor sets this. After the parameterless constructor it stays
		/// null, so any override that calls it would throw.
		/// </summary>
		private IRemoteSM iRemoteSM = null;

		/// <summary>
		/// Builds the controls only. The base-class bindings, units and remote link are left unset.
		/// </summary>
		public SMNeedleSealTest()
		{
			try 
			{
				InitializeComponent();
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}
		
		/// <summary>
		/// Binds this dialog's controls to the base-class properties, so the shared start, stop,
		/// close and results handling drives these controls.
		/// </summary>
		public SMNeedleSealTest(IRemoteSM iRemote) 
		{
			try 
			{
				InitializeComponent();

				// Replaces the empty Units text set in InitializeComponent.
				runtimeCounter.Units = Resources.GetString ("Units_Minutes");

				iRemoteSM = iRemote;

				// The same Globals.PressureUnits value is read again in XmlToText, so the screen
				// and the report show the same unit.
				pressureUnits.Text = Globals.PressureUnits;

				StartStopButton		  = this.startStopButton;
				CloseButton			  = this.closeButton;
				FunctionStateLabel    = this.functionState;	
				RuntimeCounter        = this.runtimeCounter;								
				BottomControl         = this.resultsPanel;
				ResultsButton         = this.resultsButton;
				FunctionNameToLog     = Resources.GetString("SMNeedleSealTest_DYNNEEDLESEALLOG");
                // NEEDLESEAL and FunctionNameToLog both come from resource lookups. Changing
                // either key changes what the dialog shows and what goes to the log.
                FunctionName = NEEDLESEAL;
				// Reads iRemote, so a null argument throws here. The catch logs the error; the
				// other base-class bindings are already set.
				InstrIdentifier       = iRemoteSM.AutosamplerName;
			}
			catch ( System.Exception ex )
			{
				TraceLog.WriteException(ex);
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMNeedleSealTest));
			this.startStopButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.runtimeCounter = new Talrelor.Controls.CounterControl();
			this.label15 = new ConsoleLabel();
			this.resultsPanel = new ConsolePanel();
			this.consoleLabel8 = new ConsoleLabel();
			this.consoleLabel99 = new ConsoleLabel();
			this.consoleLabel102 = new ConsoleLabel();
			this.consoleLabel101 = new ConsoleLabel();
			this.consoleLabel100 = new ConsoleLabel();
			this.consoleLabel4 = new ConsoleLabel();
			this.consoleLabel3 = new ConsoleLabel();
			this.consoleLabel13 = new ConsoleLabel();
			this.pressureUnits = new ConsoleLabel();
			this.consoleLabel1 = new ConsoleLabel();
			this.consoleLabel9 = new ConsoleLabel();
			this.printButton = new System.Windows.Forms.Button();
			this.consoleLabel2 = new ConsoleLabel();
			this.functionState = new ConsoleLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.resultsButton = new System.Windows.Forms.Button();
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).BeginInit();
			this.resultsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel99)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel102)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel101)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.functionState)).BeginInit();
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
			this.runtimeCounter.BackFillColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.runtimeCounter.BelowSetFillColor = System.Drawing.Color.Green;
			this.runtimeCounter.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Etched;
			this.runtimeCounter.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NormalBoldNavyTahomaText;
			this.runtimeCounter.CounterHeight = 19;
			this.runtimeCounter.CounterY = 1;
			this.runtimeCounter.DecimalPlaces = 1;
			this.runtimeCounter.EnableThumbDragging = true;
			this.runtimeCounter.EnableWarningPoint = false;
			this.runtimeCounter.Exclusive = false;
			this.runtimeCounter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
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
			this.label15.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.label15.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.FlatThin;
			this.label15.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NormalBoldSlateGrayTahomaText;
			this.label15.DecimalPlaces = -1;
			this.label15.Exclusive = false;
			this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label15.ForeColor = System.Drawing.Color.SlateGray;
			this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			this.label15.NumericFormat = ConsoleLabel.NumericFormatEnum.None;
			this.label15.Offline = false;
			this.label15.TabIndex = 1;
			this.label15.WordWrap = false;
			// 
			// resultsPanel
			// 
			this.resultsPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.resultsPanel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Etched;
			this.resultsPanel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NavyTahomaText;
			this.resultsPanel.Controls.Add(this.consoleLabel101);
			this.resultsPanel.Controls.Add(this.consoleLabel100);
			this.resultsPanel.Controls.Add(this.consoleLabel4);
			this.resultsPanel.Controls.Add(this.consoleLabel3);
			this.resultsPanel.Controls.Add(this.consoleLabel13);
			this.resultsPanel.Controls.Add(this.pressureUnits);
			this.resultsPanel.Controls.Add(this.consoleLabel1);
			this.resultsPanel.Controls.Add(this.consoleLabel9);
			this.resultsPanel.Controls.Add(this.printButton);
			this.resultsPanel.Controls.Add(this.consoleLabel8);
			this.resultsPanel.Controls.Add(this.consoleLabel99);
			this.resultsPanel.Controls.Add(this.consoleLabel102);
			this.resultsPanel.Controls.Add(this.consoleLabel2);
			this.resultsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resultsPanel.Exclusive = false;
			this.resultsPanel.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.resultsPanel.ForeColor = System.Drawing.Color.Navy;
			resources.ApplyResources(this.resultsPanel, "resultsPanel");
			this.resultsPanel.Name = "resultsPanel";
			this.resultsPanel.Offline = false;
			this.resultsPanel.RoundedCorners = true;
			this.resultsPanel.TabIndex = 8;
			// 
			// consoleLabel8
			// 
			this.consoleLabel8.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel8.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Etched;
			this.consoleLabel8.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NavyTahomaText;
			this.consoleLabel8.DecimalPlaces = -1;
			this.consoleLabel8.Exclusive = false;
			this.consoleLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel8.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel8, "consoleLabel8");
			this.consoleLabel8.Name = "consoleLabel8";
			this.consoleLabel8.NumericFormat = ConsoleLabel.NumericFormatEnum.None;
			this.consoleLabel8.Offline = false;
			this.consoleLabel8.TabIndex = 66;
			this.consoleLabel8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.consoleLabel8.WordWrap = false;
			// 
			// consoleLabel99
			// 
			this.consoleLabel99.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel99.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Etched;
			this.consoleLabel99.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LargerBoldNavyTrebuchetMSText;
			this.consoleLabel99.DecimalPlaces = -1;
			this.consoleLabel99.Exclusive = false;
			this.consoleLabel99.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
			this.consoleLabel99.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel99.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel99, "consoleLabel99");
			this.consoleLabel99.Name = "consoleLabel99";
			this.consoleLabel99.NumericFormat = ConsoleLabel.NumericFormatEnum.None;
			this.consoleLabel99.Offline = false;
			this.consoleLabel99.TabIndex = 65;
			this.consoleLabel99.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.consoleLabel99.WordWrap = false;
			// 
			// consoleLabel102
			// 
			this.consoleLabel102.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel102.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Etched;
			this.consoleLabel102.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LargerBoldNavyTrebuchetMSText;
			this.consoleLabel102.DecimalPlaces = -1;
			this.consoleLabel102.Exclusive = false;
			this.consoleLabel102.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
			this.consoleLabel102.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel102.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel102, "consoleLabel102");
			this.consoleLabel102.Name = "consoleLabel102";
			this.consoleLabel102.NumericFormat = ConsoleLabel.NumericFormatEnum.None;
			this.consoleLabel102.Offline = false;
			this.consoleLabel102.TabIndex = 64;
			this.consoleLabel102.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.consoleLabel102.WordWrap = false;
			// 
			// consoleLabel101
			// 
			this.consoleLabel101.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel101.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Etched;
			this.consoleLabel101.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LargerBoldNavyTrebuchetMSText;
			this.consoleLabel101.DecimalPlaces = -1;
			this.consoleLabel101.Exclusive = false;
			this.consoleLabel101.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
			this.consoleLabel101.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel101.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel101, "consoleLabel101");
			this.consoleLabel101.Name = "consoleLabel101";
			this.consoleLabel101.NumericFormat = ConsoleLabel.NumericFormatEnum.None;
			this.consoleLabel101.Offline = false;
			this.consoleLabel101.TabIndex = 63;
			this.consoleLabel101.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.consoleLabel101.WordWrap = false;
			// 
			// consoleLabel100
			// 
			this.consoleLabel100.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel100.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Etched;
			this.consoleLabel100.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LargerBoldNavyTrebuchetMSText;
			this.consoleLabel100.DecimalPlaces = -1;
			this.consoleLabel100.Exclusive = false;
			this.consoleLabel100.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
			this.consoleLabel100.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel100.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel100, "consoleLabel100");
			this.consoleLabel100.Name = "consoleLabel100";
			this.consoleLabel100.NumericFormat = ConsoleLabel.NumericFormatEnum.None;
			this.consoleLabel100.Offline = false;
			this.consoleLabel100.TabIndex = 62;
			this.consoleLabel100.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.consoleLabel100.WordWrap = false;
			// 
			// consoleLabel4
			// 
			this.consoleLabel4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel4.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Etched;
			this.consoleLabel4.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NavyTahomaText;
			this.consoleLabel4.DecimalPlaces = -1;
			this.consoleLabel4.Exclusive = false;
			this.consoleLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel4.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel4, "consoleLabel4");
			this.consoleLabel4.Name = "consoleLabel4";
			this.consoleLabel4.NumericFormat = ConsoleLabel.NumericFormatEnum.None;
			this.consoleLabel4.Offline = false;
			this.consoleLabel4.TabIndex = 61;
			this.consoleLabel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.consoleLabel4.WordWrap = false;
			// 
			// consoleLabel3
			// 
			this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Etched;
			this.consoleLabel3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NavyTahomaText;
			this.consoleLabel3.DecimalPlaces = -1;
			this.consoleLabel3.Exclusive = false;
			this.consoleLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel3.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
			this.consoleLabel3.Name = "consoleLabel3";
			this.consoleLabel3.NumericFormat = ConsoleLabel.NumericFormatEnum.None;
			this.consoleLabel3.Offline = false;
			this.consoleLabel3.TabIndex = 60;
			this.consoleLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.consoleLabel3.WordWrap = false;
			// 
			// consoleLabel13
			// 
			this.consoleLabel13.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel13.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Etched;
			this.consoleLabel13.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NavyTahomaText;
			this.consoleLabel13.DecimalPlaces = -1;
			this.consoleLabel13.Exclusive = false;
			this.consoleLabel13.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel13.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel13, "consoleLabel13");
			this.consoleLabel13.Name = "consoleLabel13";
			this.consoleLabel13.NumericFormat = ConsoleLabel.NumericFormatEnum.None;
			this.consoleLabel13.Offline = false;
			this.consoleLabel13.TabIndex = 59;
			this.consoleLabel13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.consoleLabel13.WordWrap = false;
			// 
			// pressureUnits
			// 
			this.pressureUnits.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.pressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Etched;
			this.pressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NavyTahomaText;
			this.pressureUnits.DecimalPlaces = -1;
			this.pressureUnits.Exclusive = false;
			this.pressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.pressureUnits.ForeColor = System.Drawing.Color.Navy;
			this.pressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pressureUnits, "pressureUnits");
			this.pressureUnits.Name = "pressureUnits";
			this.pressureUnits.NumericFormat = ConsoleLabel.NumericFormatEnum.None;
			this.pressureUnits.Offline = false;
			this.pressureUnits.TabIndex = 58;
			this.pressureUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.pressureUnits.WordWrap = false;
			// 
			// consoleLabel1
			// 
			this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Etched;
			this.consoleLabel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NavyTahomaText;
			this.consoleLabel1.DecimalPlaces = -1;
			this.consoleLabel1.Exclusive = false;
			this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel1.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
			this.consoleLabel1.Name = "consoleLabel1";
			this.consoleLabel1.NumericFormat = ConsoleLabel.NumericFormatEnum.None;
			this.consoleLabel1.Offline = false;
			this.consoleLabel1.TabIndex = 57;
			this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.consoleLabel1.WordWrap = false;
			// 
			// consoleLabel9
			// 
			this.consoleLabel9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel9.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Etched;
			this.consoleLabel9.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NavyTahomaText;
			this.consoleLabel9.DecimalPlaces = -1;
			this.consoleLabel9.Exclusive = false;
			this.consoleLabel9.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.consoleLabel9.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel9, "consoleLabel9");
			this.consoleLabel9.Name = "consoleLabel9";
			this.consoleLabel9.NumericFormat = ConsoleLabel.NumericFormatEnum.None;
			this.consoleLabel9.Offline = false;
			this.consoleLabel9.TabIndex = 56;
			this.consoleLabel9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.consoleLabel9.WordWrap = false;
			// 
			// printButton
			// 
			this.printButton.Enabled = false;
			this.printButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.printButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.printButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.printButton, "printButton");
			this.printButton.Name = "printButton";
			this.printButton.TabIndex = 0;
			this.printButton.Click += new System.EventHandler(this.printButton_Click);
			// 
			// consoleLabel2
			// 
			this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Etched;
			this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SmallBoldSlateGrayTahomaText;
			this.consoleLabel2.DecimalPlaces = -1;
			this.consoleLabel2.Exclusive = false;
			this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
			this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
			this.consoleLabel2.Name = "consoleLabel2";
			this.consoleLabel2.NumericFormat = ConsoleLabel.NumericFormatEnum.None;
			this.consoleLabel2.Offline = false;
			this.consoleLabel2.TabIndex = 54;
			this.consoleLabel2.WordWrap = false;
			// 
			// functionState
			// 
			this.functionState.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.functionState.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.FlatThin;
			this.functionState.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LargerBoldNavyTahomaText;
			this.functionState.DecimalPlaces = -1;
			this.functionState.Exclusive = false;
			this.functionState.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.functionState.ForeColor = System.Drawing.Color.Navy;
			this.functionState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.functionState, "functionState");
			this.functionState.Name = "functionState";
			this.functionState.NumericFormat = ConsoleLabel.NumericFormatEnum.None;
			this.functionState.Offline = false;
			this.functionState.TabIndex = 0;
			this.functionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.functionState.WordWrap = false;
			// 
			// panel1
			// 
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
			// SMNeedleSealTest
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.CancelButton = this.closeButton;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.resultsPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "SMNeedleSealTest";
			((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).EndInit();
			this.resultsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel99)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel102)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel101)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.functionState)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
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

		#region OverrideFunctions

		/// <summary>
		/// Clears only the four result values. The caption labels keep their resource text.
		/// </summary>
		protected override void ClearResults()
		{
			consoleLabel99.Text  = "";
			consoleLabel100.Text = "";
			consoleLabel101.Text = "";
			consoleLabel102.Text = "";
		}

		protected override void GetResults( out string resultsXml, out bool xmlResults )
		{
			// The string is passed through as it is; DisplayResults later reads the TestFinished,
			// PressurePsi, CompressVolUl and DecompressVolUl elements from it.
			iRemoteSM.GetTestNeedleSealResults( out resultsXml );
			// Always set, since this test only returns its results as XML.
			xmlResults = true;
		}

		protected override bool Start()
		{
			// Stops a print of the previous run's results while the new test is running.
			// DisplayResults enables it again.
			printButton.Enabled = false;
			// Returns whatever TestNeedleSeal reports, without checking it.
			return iRemoteSM.TestNeedleSeal();
		}
		
		protected override void InstrumentAbort()
		{
			// Aborting resets the whole autosampler, not just this test.
			iRemoteSM.ResetAutosampler();
		}

		protected override void DisplayResults( XmlNode resultsRoot )
		{
			// Kept so the print button can rebuild the report later. It is only valid after
			// results have been shown, which is why printing is enabled only at the end of this
			// method.
			xmlResult = resultsRoot.OuterXml;

            // Uses the same exact "true" match as XmlToText, so the on-screen answer and the
            // printed report agree. A missing element throws a NullReferenceException here.
            if (resultsRoot["TestFinished"].InnerText == "true")
                consoleLabel99.Text = YES;
            else
                consoleLabel99.Text = NO; 

			// Only the pressure is localized. The two volumes are shown as the raw element text.
			consoleLabel100.Text = Globals.LocalizePressure (resultsRoot["PressurePsi"].InnerText);
			consoleLabel101.Text = resultsRoot["CompressVolUl"].InnerText;
			consoleLabel102.Text = resultsRoot["DecompressVolUl"].InnerText;

			printButton.Enabled = true;
		}

		protected override Queue GetStatusAndData()
		{
			// A new queue each call, holding exactly one item: the current autosampler status XML.
			Queue messageQueue = new Queue();
			messageQueue.Enqueue( iRemoteSM.AutosamplerStatusXml );
			return messageQueue;
		}

		private void printButton_Click(object sender, System.EventArgs e)
		{
			// The button is enabled only at the end of DisplayResults, so xmlResult is set by the
			// time this runs.
			string text = XmlToText(xmlResult);
				
			Print(text);
		}

		/// <summary>
		/// Renders the results XML as a plain-text report for printing. If parsing or any lookup
		/// fails, the error is logged and the input XML is returned unchanged, so the printout is
		/// never empty.
		/// </summary>
		public static string XmlToText(string xmlIn)
		{
			try
			{
				XmlDocument resultsXml = new XmlDocument();
				// With no resolver, LoadXml does not fetch external DTDs or entities named in the
				// results string.
				resultsXml.XmlResolver = null;
				resultsXml.LoadXml(xmlIn);
				XmlNode x = resultsXml.DocumentElement;

				System.Text.StringBuilder reportStrBldr = new System.Text.StringBuilder();

				string p = Globals.PressureUnits;

				// The header reuses the resource text that the constructor assigns to
				// FunctionNameToLog.
				reportStrBldr.AppendFormat(Resources.GetString("SMTest_Results"), Resources.GetString("SMNeedleSealTest_DYNNEEDLESEALLOG"));

				reportStrBldr.Append(Resources.GetString("SM_TestPrompt"));

				// Only the exact lowercase text "true" counts as passed. "True", "1" or an absent
				// element gives the failed branch or throws, and the thrown case falls back to the
				// raw XML.
				if(x["TestFinished"].InnerText == "true")
				{
					reportStrBldr.Append(Resources.GetString("Passed")+"\r\n");
				}
				else
				{
					reportStrBldr.Append(Resources.GetString("Failed")+"\r\n");
				}

				// The report string is formatted with the localized pressure value and the current
				// pressure units, in that order.
				reportStrBldr.AppendFormat(Resources.GetString("SM_TestPressure"),
					Globals.LocalizePressure (x["PressurePsi"].InnerText), p);
				// The volumes go into the report as raw text, matching what DisplayResults shows.
				reportStrBldr.AppendFormat(Resources.GetString("SM_CompressedVolume"),
					x["CompressVolUl"].InnerText);
				reportStrBldr.AppendFormat(Resources.GetString("SM_DecompressedVolume"),
					x["DecompressVolUl"].InnerText);

				return reportStrBldr.ToString();
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex, "Error in SMNeedleSealTest.XmlToText");
			}

			// Reached only through the catch, because the try block returns on success.
			return xmlIn;
		}

		/// <summary>
		/// bShowResults belongs to the base class. Calling the click handler directly opens the
		/// results the same way a user click would.
		/// </summary>
		protected override void OnDiagResultsAvailable()
		{
			// Opens the results view by itself when results arrive, unless it is already showing.
			if(!bShowResults)
				this.resultsButton_Click(this, new System.EventArgs() );
		}
		#endregion
	}
}
