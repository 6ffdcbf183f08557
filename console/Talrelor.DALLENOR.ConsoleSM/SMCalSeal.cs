/*
 * Runs a seal calibration on a remote autosampler and shows its results in a diagnostic dialog
 * built on DiagDialogBaseClass. The constructor stores the remote interface and hands this
 * dialog's controls to the base class properties. The overrides start the calibration, abort it by
 * resetting the autosampler, poll status XML, fetch the results XML and fill the pass, pressure
 * and distance labels. DisplayResults keeps the raw XML so the print button can format it through
 * the static XmlToText. Activated and Deactivate swap the F1 help target, saving the previous one
 * in filename and keyword and restoring it afterwards.
 */
using System.Xml;
using System;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
namespace Talrelor.DALLENOR
{
	#region class definition for SMCalSeal
	// <summary>
	// Calibrate seal dialog box
	// </summary>
	[ComVisible(false)]
	public class SMCalSeal : DiagDialogBaseClass
	{
        /// <summary>
        /// These hold localized yes and no text, read once in the constructor, and DisplayResults
        /// shows one of them in testPassed. If the constructor fails before they are read, both
        /// stay null.
        /// </summary>
        private string YES;
        private string NO;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// These controls are created in InitializeComponent, and the constructor passes several of
        /// them to the base class through its properties.
        /// </summary>
        private ConsoleButton startStopButton;
        private Talrelor.Controls.CounterControl runtimeCounter;
        private ConsoleLabel label15;
        private ConsoleButton closeButton;
        private ConsolePanel resultsPanel;
        private ConsoleLabel consoleLabel2;
        private ConsoleLabel consoleLabel17;
        private ConsoleLabel consoleLabel7;
        private ConsoleLabel functionState;
        private ConsoleLabel consoleLabel3;
        private ConsoleLabel consoleLabel4;
        private ConsoleLabel testPassed;
        private ConsoleLabel pressure;
        private ConsoleButton printButton;
        private ConsoleLabel distance;
        private ConsoleLabel pressureUnits;
        private ConsoleButton resultsButton;
        /// <summary>
        /// This holds the results XML from the last DisplayResults call and is null until the first
        /// results arrive.
        /// </summary>
        private String xmlResult;
        /// <summary>
        /// These hold the help file and keyword that were active before this dialog was activated,
        /// and Deactivate passes them back.
        /// </summary>
        private String filename;
        private String keyword;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;

        /// <summary>
        /// Only the one-argument constructor sets this, and every remote-facing override
        /// dereferences it.
        /// </summary>
        Talrelor.DALLENOR.Remote.IRemoteSM iRemoteSM = null;
        /// <summary>
        /// This identity is passed to F1HelpFilter.SetHelpID each time the dialog is activated.
        /// </summary>
        IdentityInfo identityInfo = Identity.Info();
        public SMCalSeal()
		{
            try
            {
                // Required for Windows Form Designer support
                //
                InitializeComponent();
            }
            catch (System.Exception exc)
            {
                // The parameterless constructor only builds the controls and leaves iRemoteSM
                // null, so any overridden step that uses it would throw.
                TraceLog.WriteException(exc);
            }

        }
		
		// <summary>
		// Called to initialize the dialog box
		// </summary>
		// <param name="iRemote"> Stores IRemoteSM
		// </param>
		public SMCalSeal(Talrelor.DALLENOR.Remote.IRemoteSM iRemote)
		{
			try
			{
				// Required for Windows Form Designer support
				//
				InitializeComponent();

                // This is set after InitializeComponent because the designer code resets Units to
                // an empty string.
                runtimeCounter.Units = Resources.GetString("Units_Minutes");

				iRemoteSM = iRemote;
                // The units label reads the global setting once, at construction, and nothing else
                // in this class refreshes it.
                pressureUnits.Text = Globals.PressureUnits;

				// Link base properties to the protected variables used by the DiagDialogBaseClass
				StartStopButton = startStopButton;
				CloseButton = closeButton;
				FunctionStateLabel = functionState;
				RuntimeCounter = runtimeCounter;
				BottomControl = resultsPanel;
                ResultsButton = resultsButton;
                // The instrument name is read from the remote object, so a null iRemote throws
                // here and the catch logs it, leaving the remaining fields unset.
                InstrIdentifier = iRemoteSM.AutosamplerName;

                YES = Resources.GetICSEnumeration("gBoolean", "BooleanYes_1A"); //Yes
                NO = Resources.GetICSEnumeration("gBoolean", "BooleanNo_0A");  //No

                FunctionNameToLog = Resources.GetString("CharacNeedleSealLog");
                FunctionName = Resources.GetICSEnumeration("tFunction", "Fid_CalibrateSeal_1038");
			}
			catch (Exception exc)
			{ 
				// The exception is logged and swallowed, so the object is still constructed with
				// whatever fields were set before the failure.
				TraceLog.WriteException(exc);
			}

		}

		#region Designer generated code

		// <summary>
		// Required method for Designer support - do not modify
		// the contents of this method with the code editor.
		// </summary>
		private void InitializeComponent()
		{
   
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMCalSeal));
            this.startStopButton = new Talrelor.DALLENOR.ConsoleButton();
            this.closeButton = new Talrelor.DALLENOR.ConsoleButton();
            this.runtimeCounter = new Talrelor.Controls.CounterControl();
            this.label15 = new Talrelor.DALLENOR.ConsoleLabel();
            this.resultsPanel = new Talrelor.DALLENOR.ConsolePanel();
            this.consoleLabel3 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel4 = new Talrelor.DALLENOR.ConsoleLabel();
            this.distance = new Talrelor.DALLENOR.ConsoleLabel();
            this.pressureUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel2 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel7 = new Talrelor.DALLENOR.ConsoleLabel();
            this.testPassed = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel17 = new Talrelor.DALLENOR.ConsoleLabel();
            this.pressure = new Talrelor.DALLENOR.ConsoleLabel();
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
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.distance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testPassed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // startStopButton
            // 
            this.startStopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.startStopButton.BackColor = System.Drawing.Color.GreenYellow;
            this.startStopButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicTransBackground;
            this.startStopButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TrebuchetRegGreenFont;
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
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.BackColor = System.Drawing.Color.GreenYellow;
            this.closeButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicTransBackground;
            this.closeButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TrebuchetRegGreenFont;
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
            this.runtimeCounter.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicOpaqueBackground;
            this.runtimeCounter.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TrebuchetBoldBlueFontSmall;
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
            this.runtimeCounter.Units = "";
            this.runtimeCounter.Value = 0;
            this.runtimeCounter.WarningPoint = 90;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.label15.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicOpaqueBackground;
            this.label15.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TahomaBoldSlateFontSmall;
            this.label15.DecimalPlaces = -1;
            this.label15.Exclusive = false;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.SlateGray;
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.label15.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Decimal;
            this.label15.Offline = false;
            this.label15.TabIndex = 6;
            this.label15.WordWrap = false;
            // 
            // resultsPanel
            // 
            this.resultsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.resultsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.resultsPanel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicWhiteBackground;
            this.resultsPanel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TrebuchetRegSlateFont;
            this.resultsPanel.Controls.Add(this.consoleLabel3);
            this.resultsPanel.Controls.Add(this.consoleLabel4);
            this.resultsPanel.Controls.Add(this.distance);
            this.resultsPanel.Controls.Add(this.pressureUnits);
            this.resultsPanel.Controls.Add(this.consoleLabel2);
            this.resultsPanel.Controls.Add(this.consoleLabel7);
            this.resultsPanel.Controls.Add(this.testPassed);
            this.resultsPanel.Controls.Add(this.consoleLabel17);
            this.resultsPanel.Controls.Add(this.pressure);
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
            // consoleLabel3
            // 
            this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicWhiteBackground;
            this.consoleLabel3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TahomaBoldSlateFont;
            this.consoleLabel3.DecimalPlaces = -1;
            this.consoleLabel3.Exclusive = false;
            this.consoleLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel3.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
            this.consoleLabel3.Name = "consoleLabel3";
            this.consoleLabel3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Decimal;
            this.consoleLabel3.Offline = false;
            this.consoleLabel3.TabIndex = 28;
            this.consoleLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel3.WordWrap = false;
            // 
            // consoleLabel4
            // 
            this.consoleLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel4.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicWhiteBackground;
            this.consoleLabel4.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TahomaBoldSlateFontSmall;
            this.consoleLabel4.DecimalPlaces = -1;
            this.consoleLabel4.Exclusive = false;
            this.consoleLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel4.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel4, "consoleLabel4");
            this.consoleLabel4.Name = "consoleLabel4";
            this.consoleLabel4.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Decimal;
            this.consoleLabel4.Offline = false;
            this.consoleLabel4.TabIndex = 27;
            this.consoleLabel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel4.WordWrap = false;
            // 
            // distance
            // 
            this.distance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.distance.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicWhiteBackground;
            this.distance.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TrebuchetBoldBlueFont;
            this.distance.DecimalPlaces = -1;
            this.distance.Exclusive = false;
            this.distance.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.distance.ForeColor = System.Drawing.Color.Navy;
            this.distance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.distance, "distance");
            this.distance.Name = "distance";
            this.distance.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Decimal;
            this.distance.Offline = false;
            this.distance.TabIndex = 26;
            this.distance.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.distance.WordWrap = false;
            // 
            // pressureUnits
            // 
            this.pressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicWhiteBackground;
            this.pressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TahomaBoldSlateFont;
            this.pressureUnits.DecimalPlaces = -1;
            this.pressureUnits.Exclusive = false;
            this.pressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pressureUnits.ForeColor = System.Drawing.Color.SlateGray;
            this.pressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pressureUnits, "pressureUnits");
            this.pressureUnits.Name = "pressureUnits";
            this.pressureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Decimal;
            this.pressureUnits.Offline = false;
            this.pressureUnits.TabIndex = 25;
            this.pressureUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.pressureUnits.WordWrap = false;
            this.pressureUnits.Click += new System.EventHandler(this.pressureUnits_Click);
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicWhiteBackground;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TahomaBoldSlateFontXxsmall;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Decimal;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.TabIndex = 0;
            this.consoleLabel2.WordWrap = false;
            // 
            // consoleLabel7
            // 
            this.consoleLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel7.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicWhiteBackground;
            this.consoleLabel7.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TahomaBoldSlateFontXxsmall;
            this.consoleLabel7.DecimalPlaces = -1;
            this.consoleLabel7.Exclusive = false;
            this.consoleLabel7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel7.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel7, "consoleLabel7");
            this.consoleLabel7.Name = "consoleLabel7";
            this.consoleLabel7.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Decimal;
            this.consoleLabel7.Offline = false;
            this.consoleLabel7.TabIndex = 24;
            this.consoleLabel7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel7.WordWrap = false;
            // 
            // testPassed
            // 
            this.testPassed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.testPassed.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicWhiteBackground;
            this.testPassed.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TrebuchetBoldBlueFont;
            this.testPassed.DecimalPlaces = -1;
            this.testPassed.Exclusive = false;
            this.testPassed.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.testPassed.ForeColor = System.Drawing.Color.Navy;
            this.testPassed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.testPassed, "testPassed");
            this.testPassed.Name = "testPassed";
            this.testPassed.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Decimal;
            this.testPassed.Offline = false;
            this.testPassed.TabIndex = 23;
            this.testPassed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.testPassed.WordWrap = false;
            // 
            // consoleLabel17
            // 
            this.consoleLabel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel17.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicWhiteBackground;
            this.consoleLabel17.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TahomaBoldSlateFontSmall;
            this.consoleLabel17.DecimalPlaces = -1;
            this.consoleLabel17.Exclusive = false;
            this.consoleLabel17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel17.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel17, "consoleLabel17");
            this.consoleLabel17.Name = "consoleLabel17";
            this.consoleLabel17.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Decimal;
            this.consoleLabel17.Offline = false;
            this.consoleLabel17.TabIndex = 21;
            this.consoleLabel17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel17.WordWrap = false;
            // 
            // pressure
            // 
            this.pressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pressure.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicWhiteBackground;
            this.pressure.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TrebuchetBoldBlueFont;
            this.pressure.DecimalPlaces = -1;
            this.pressure.Exclusive = false;
            this.pressure.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.pressure.ForeColor = System.Drawing.Color.Navy;
            this.pressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pressure, "pressure");
            this.pressure.Name = "pressure";
            this.pressure.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Decimal;
            this.pressure.Offline = false;
            this.pressure.TabIndex = 20;
            this.pressure.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.pressure.WordWrap = false;
            this.pressure.Click += new System.EventHandler(this.pressure_Click);
            // 
            // printButton
            // 
            this.printButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.printButton.BackColor = System.Drawing.Color.GreenYellow;
            this.printButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicTransBackground;
            this.printButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TrebuchetRegGreenFont;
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
            this.functionState.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicOpaqueBackground;
            this.functionState.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TrebuchetBoldBlueFont;
            this.functionState.DecimalPlaces = -1;
            this.functionState.Exclusive = false;
            this.functionState.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.functionState.ForeColor = System.Drawing.Color.Navy;
            this.functionState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.functionState, "functionState");
            this.functionState.Name = "functionState";
            this.functionState.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Decimal;
            this.functionState.Offline = false;
            this.functionState.TabIndex = 23;
            this.functionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.functionState.WordWrap = false;
            // 
            // resultsButton
            // 
            this.resultsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.resultsButton.BackColor = System.Drawing.Color.GreenYellow;
            this.resultsButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ClassicTransBackground;
            this.resultsButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TrebuchetRegGreenFont;
            this.resultsButton.Exclusive = false;
            this.resultsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.resultsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.resultsButton.ForeColor = System.Drawing.Color.Black;
            this.resultsButton.HasError = false;
            this.resultsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.resultsButton, "resultsButton");
            this.resultsButton.Name = "resultsButton";
            this.resultsButton.Offline = false;
            this.resultsButton.TabIndex = 24;
            this.resultsButton.ToolTip = "";
            this.resultsButton.UseVisualStyleBackColor = false;
            // 
            // SMCalSeal
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.resultsButton);
            this.Controls.Add(this.functionState);
            this.Controls.Add(this.resultsPanel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.runtimeCounter);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.startStopButton);
            this.Name = "SMCalSeal";
            this.Deactivate += new System.EventHandler(this.SMCalSeal_Deactivate);
            this.Activated += new System.EventHandler(this.SMCalSeal_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).EndInit();
            this.resultsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.distance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testPassed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		
		// <summary>
		// Called to clean out memory 
		// </summary>
		// <param name="disposing"> Stores whether the controls has been dispose or not
		// </param>
		protected override void Dispose( bool disposing )
		{
			// Only the explicit-dispose path releases components. Nothing in InitializeComponent
			// assigns that field, so the null check is what keeps this from throwing.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		

		// <summary>
		// Called to wipe results boxes clean
		// </summary>
		protected override void ClearResults()
		{
			// Only the three value labels are blanked. xmlResult and the print button's enabled
			// state are left unchanged.
			testPassed.Text = "";
			pressure.Text = "";
			distance.Text = "";
		}

		// <summary>
		// Called to get CalibrateSeal results indication that told results available
		// </summary>
		protected override void GetResults(out string resultsXml, out bool xmlResults)
		{
			//Get the answer asset file
			iRemoteSM.GetCalibrateSealResults(out resultsXml);
			// Results are always reported as XML, so the base class parses resultsXml before
			// calling DisplayResults.
			xmlResults = true;
		}

		// <summary>
		// Called when CalibrateSeal starts
		// </summary>
		protected override bool Start()
		{
			// Print is disabled before the remote call, so it stays off even if the call throws.
			// The call's return value is passed straight back as this method's result.
			printButton.Enabled = false;
			//Start the CalibrateSeal diagnostic
			return iRemoteSM.CalibrateSeal();
		}

		// <summary>
		// Called when CalibrateSeal aborting
		// </summary>
		protected override void InstrumentAbort()
		{
			//Tell the instrument to abort the CalibrateSeal
			iRemoteSM.ResetAutosampler();
		}

		// <summary>
		// Called when CalibrateSeal first statusing
		// </summary>
		// <param name="asRoot"> Stores XmlNode
		// </param>
		protected override void FirstStatus(XmlNode asRoot)
		{ }

		// <summary>
		// Called to display CalibrateSeal results
		// </summary>
		// <param name="resultsRoot"> Stores XmlNode
		// </param>
		protected override void DisplayResults(XmlNode resultsRoot)
		{
			// The raw results XML is kept so the print button can format it later; printing before
			// any results arrive would pass null to XmlToText.
			xmlResult = resultsRoot.OuterXml;

            // The pass flag is matched against the exact lowercase text "true"; any other text,
            // including "True" or "1", shows NO. A missing element throws here because the indexer
            // returns null.
            if (resultsRoot["PassCalSeal"].InnerText == "true")
				testPassed.Text = YES;
			else
				testPassed.Text = NO;
            // Pressure goes through the same localization that the printout uses. The distance is
            // shown as the raw element text, so the sample value "-0.34130859375" appears
            // unchanged.
            pressure.Text = Globals.LocalizePressure(resultsRoot["Pressure"].InnerText);
			distance.Text = resultsRoot["DistanceToSeal_MM"].InnerText;
			// Printing is only enabled once results have been shown, and Start disables it again
			// so a new run cannot print the previous run's results.
			printButton.Enabled = true;
		}

		// <summary>
		// Called to get autosampler status
		// </summary>
		protected override Queue GetStatusAndData()
		{
			//Get remote module's status and place in queue
 			Queue statusQueue = new Queue();
			// A single status snapshot is queued per poll.
			statusQueue.Enqueue(iRemoteSM.AutosamplerStatusXml);
			// The queue always holds exactly one entry.
			return statusQueue;
		}

		// <summary>
		// Called when print button clicked
		// </summary>
		// <param name="sender"> Stores object
		// </param>
		// <param name="e"> 
		// </param>
		private void printButton_Click(object sender, System.EventArgs e)
		{
			// If formatting fails, XmlToText returns its input, so the raw XML is printed instead
			// of the formatted text.
			string strOut = XmlToText(xmlResult);
			Print(strOut);
		}

		private void SMCalSeal_Activated(object sender, System.EventArgs e)
		{
			// The previous help target is saved before this dialog claims F1 help, and Deactivate
			// puts it back, so Activated must run before Deactivate.
			F1HelpFilter.GetHelpID(ref filename, ref keyword);
			// The keyword "CharacterizeNeedleSeal" selects this dialog's help topic for the
			// identity in identityInfo.
			F1HelpFilter.SetHelpID(identityInfo, this, "CharacterizeNeedleSeal");
		}

		private void SMCalSeal_Deactivate(object sender, System.EventArgs e)
		{
			F1HelpFilter.SetPreviousHelpID(filename, keyword);
		}

		// <summary>
		// Called to convert results xml into screen result text
		// </summary>
		// <param name="xmlIn"> Stores Result
		// </param>
		public static string XmlToText(string xmlIn)
		{
			// For the sample input, "true" selects the Passed resource, "1177.29768713903" is
			// localized and followed by the current pressure units, and "-0.34130859375" is
			// inserted raw as the offset. Because the method is static and reads only resources
			// and globals, the result depends only on xmlIn and the current settings.
			try
			{
                string svalResultsHeader = Resources.GetString("SMCalSeal_CALSEALLOG");
                string resultsName = Resources.GetString("SMCalSeal_CALSEAL");

				//
				//Sample stringIn:
				//<?xml version='1.0'?> 
				//<CALSEAL xmlns='http://tempuri.org/CALSEAL.xsd'>
				// <Pressure>1177.29768713903</Pressure> 
				// <DistanceToSeal_MM>-0.34130859375</DistanceToSeal_MM> 
				// <PassCalSeal>true</PassCalSeal> 
				//</CALSEAL> 

				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				// The sample root declares a default namespace, but its children carry no prefix.
				// Lookups by name such as rootNode["Pressure"] therefore still find them.
				doc.LoadXml(xmlIn);
				System.Xml.XmlNode rootNode = doc.DocumentElement;
				StringBuilder strTemp = new StringBuilder();
                // Each resource string is a format template whose placeholders take the values
                // passed after it; a template and its argument count must stay in step.
                strTemp.AppendFormat(Resources.GetString("SMTest_Results"), svalResultsHeader);
				string strStatus = "";
				// This is the same exact "true" test that DisplayResults uses, so the printed
				// Passed/Failed matches the YES/NO shown on screen.
				if (rootNode["PassCalSeal"].InnerText == "true")
                    strStatus = Resources.GetString("Passed");
				else
                    strStatus = Resources.GetString("Failed");
                strTemp.AppendFormat(Resources.GetString("SMCal_Test"), strStatus);
                // The pressure is localized through the same call used on screen, so the printout
                // and the dialog agree; the units come from the current global setting.
                strTemp.AppendFormat(Resources.GetString("SMCalSeal_Pressure"), Globals.LocalizePressure(rootNode["Pressure"].InnerText), Globals.PressureUnits);
                // Unlike the pressure, the offset is not localized and is inserted as the raw
                // element text.
                strTemp.AppendFormat(Resources.GetString("SMCalSeal_Offset"), rootNode["DistanceToSeal_MM"].InnerText);
				// The output is four formatted pieces in a fixed order: header, pass or fail,
				// pressure with units, then offset.
				return strTemp.ToString();
			}
			catch (Exception exc)
			{
	            TraceLog.WriteException(exc);
			}
			// On any failure, such as malformed XML or a missing element, the unformatted input is
			// returned so the print still produces output.
			return xmlIn;
		}

        private void pressureUnits_Click(object sender, EventArgs e)
        {

        }

        private void pressure_Click(object sender, EventArgs e)
        {

        }

        protected override void OnDiagResultsAvailable()
        {
            // Results are only opened automatically when the results area is not already showing,
            // so a second notification does not toggle it closed.
            if (!this.bShowResults)
                resultsButton_Click(this, new System.EventArgs());
        }

    }
	#endregion

}
