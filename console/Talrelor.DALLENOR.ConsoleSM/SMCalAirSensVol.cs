/*
 * Runs an air sensor volume calibration on an autosampler through IRemoteSM and shows its pass
 * flag and measured volume in a diagnostic dialog. DiagDialogBaseClass controls the run and calls
 * the overrides below as hooks. Start launches the calibration, GetStatusAndData returns the
 * status XML for each poll, GetResults fetches the results XML, and InstrumentAbort resets the
 * autosampler. DisplayResults fills the labels and saves the XML in xmlResult, which the print
 * button later passes to the static XmlToText to build a plain-text report.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Talrelor.DALLENOR.Remote;
using System.Xml;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Summary description for SMCalAirSensVol.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SMCalAirSensVol : DiagDialogBaseClass
    {
        /// <summary>
        /// Localized yes/no words for the pass label. They are set only by the constructor that
        /// takes IRemoteSM, so they stay null if that constructor fails early.
        /// </summary>
        string YES;
        string NO;
        ConsoleButton startStopButton;
        Talrelor.Controls.CounterControl runtimeCounter;
        ConsoleLabel label15;
        ConsoleButton closeButton;
        Panel resultsPanel;
        ConsoleLabel consoleLabel2;
        ConsoleLabel consoleLabel17;
        ConsoleLabel consoleLabel7;
        ConsoleLabel functionState;
        ConsoleLabel testPassed;
        ConsoleButton printButton;
        ConsoleButton resultsButton;
        ConsoleLabel volumeUnits;
        ConsoleLabel volume1;
        Microsoft.Samples.LocalizationFilter localizationFilter1;
        /// <summary>
        /// Holds the last results XML for printing. It is null until DisplayResults runs, and the
        /// print button starts disabled, so it cannot be clicked before this is set.
        /// </summary>
        private string xmlResult;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Every instrument call in this dialog goes through this interface.
        /// </summary>
        private IRemoteSM iRemoteSM = null;

        /// <summary>
        /// Parameterless constructor; it leaves iRemoteSM null, so Start, GetResults and polling
        /// would throw if used from this instance.
        /// </summary>
        public SMCalAirSensVol()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }
        }

        public SMCalAirSensVol(IRemoteSM iRemote)
        {
            try
            {
                // Any failure below is logged and not rethrown, so a dialog can come up without its
                // base-class bindings or YES/NO text.
                InitializeComponent();

                runtimeCounter.Units = Resources.GetString("Units_Minutes");
                
                iRemoteSM = iRemote;

                // These assignments hand the base class the controls it drives for start/stop,
                // status, runtime and results display.
                StartStopButton = startStopButton;
                CloseButton = closeButton;
                FunctionStateLabel = functionState;
                RuntimeCounter = runtimeCounter;
                BottomControl = resultsPanel;
                ResultsButton = resultsButton;
                // AutosamplerName is the first member read from iRemote. A null argument therefore
                // fails here after the controls are already bound, and the YES/NO and
                // function-name strings below are never set.
                InstrIdentifier = iRemoteSM.AutosamplerName;

                YES = Resources.GetICSEnumeration("gBoolean", "BooleanYes_1A");
                NO = Resources.GetICSEnumeration("gBoolean", "BooleanNo_0A");
                FunctionNameToLog = Resources.GetString("CalAirSensorVolLog");
                FunctionName = Resources.GetICSEnumeration("tFunction", "Fid_CalibrateAirSensorVolume_1040");
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }
        }

        /// <summary>
        /// Builds the layout. Text, sizes and positions come from the form's resources through
        /// ApplyResources. The only event wired here is the print button's Click, and that button
        /// starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMCalAirSensVol));
            this.startStopButton = new ConsoleButton();
            this.closeButton = new ConsoleButton();
            this.runtimeCounter = new Talrelor.Controls.CounterControl();
            this.label15 = new ConsoleLabel();
            this.resultsPanel = new System.Windows.Forms.Panel();
            this.volume1 = new ConsoleLabel();
            this.volumeUnits = new ConsoleLabel();
            this.consoleLabel2 = new ConsoleLabel();
            this.consoleLabel7 = new ConsoleLabel();
            this.testPassed = new ConsoleLabel();
            this.consoleLabel17 = new ConsoleLabel();
            this.printButton = new ConsoleButton();
            this.functionState = new ConsoleLabel();
            this.resultsButton = new ConsoleButton();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();

            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            this.resultsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volume1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testPassed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // startStopButton
            // 
            this.startStopButton.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.startStopButton.BackColor = System.Drawing.Color.GreenYellow;
            this.startStopButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Flat;
            this.startStopButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.InfoText;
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
            this.closeButton.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.closeButton.BackColor = System.Drawing.Color.GreenYellow;
            this.closeButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Flat;
            this.closeButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.InfoText;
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
            this.runtimeCounter.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Faint3d;
            this.runtimeCounter.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ActiveTabText;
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
            this.label15.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Faint3d;
            this.label15.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.InactiveText;
            this.label15.DecimalPlaces = -1;
            this.label15.Exclusive = false;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.SlateGray;
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.label15.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NoFormat;
            this.label15.Offline = false;
            this.label15.TabIndex = 6;
            this.label15.WordWrap = false;
            // 
            // resultsPanel
            // 
            this.resultsPanel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.resultsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.resultsPanel.Controls.Add(this.volume1);
            this.resultsPanel.Controls.Add(this.volumeUnits);
            this.resultsPanel.Controls.Add(this.consoleLabel2);
            this.resultsPanel.Controls.Add(this.consoleLabel7);
            this.resultsPanel.Controls.Add(this.testPassed);
            this.resultsPanel.Controls.Add(this.consoleLabel17);
            this.resultsPanel.Controls.Add(this.printButton);
            this.resultsPanel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.resultsPanel.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.resultsPanel, "resultsPanel");
            this.resultsPanel.Name = "resultsPanel";
            this.resultsPanel.TabIndex = 8;
            // 
            // volume1
            // 
            this.volume1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.volume1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.AbsoluteFlat;
            this.volume1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StaticText;
            this.volume1.DecimalPlaces = -1;
            this.volume1.Exclusive = false;
            this.volume1.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.volume1.ForeColor = System.Drawing.Color.Navy;
            this.volume1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.volume1, "volume1");
            this.volume1.Name = "volume1";
            this.volume1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NoFormat;
            this.volume1.Offline = false;
            this.volume1.TabIndex = 26;
            this.volume1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.volume1.WordWrap = false;
            // 
            // volumeUnits
            // 
            this.volumeUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.volumeUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.AbsoluteFlat;
            this.volumeUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ActiveText;
            this.volumeUnits.DecimalPlaces = -1;
            this.volumeUnits.Exclusive = false;
            this.volumeUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.volumeUnits.ForeColor = System.Drawing.Color.SlateGray;
            this.volumeUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.volumeUnits, "volumeUnits");
            this.volumeUnits.Name = "volumeUnits";
            this.volumeUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NoFormat;
            this.volumeUnits.Offline = false;
            this.volumeUnits.TabIndex = 25;
            this.volumeUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.volumeUnits.WordWrap = false;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.AbsoluteFlat;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ActiveTabTextSmall;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NoFormat;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.TabIndex = 0;
            this.consoleLabel2.WordWrap = false;
            // 
            // consoleLabel7
            // 
            this.consoleLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel7.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.AbsoluteFlat;
            this.consoleLabel7.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ActiveTabTextSmall;
            this.consoleLabel7.DecimalPlaces = -1;
            this.consoleLabel7.Exclusive = false;
            this.consoleLabel7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel7.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel7, "consoleLabel7");
            this.consoleLabel7.Name = "consoleLabel7";
            this.consoleLabel7.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NoFormat;
            this.consoleLabel7.Offline = false;
            this.consoleLabel7.TabIndex = 24;
            this.consoleLabel7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel7.WordWrap = false;
            // 
            // testPassed
            // 
            this.testPassed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.testPassed.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.AbsoluteFlat;
            this.testPassed.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StaticText;
            this.testPassed.DecimalPlaces = -1;
            this.testPassed.Exclusive = false;
            this.testPassed.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.testPassed.ForeColor = System.Drawing.Color.Navy;
            this.testPassed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.testPassed, "testPassed");
            this.testPassed.Name = "testPassed";
            this.testPassed.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NoFormat;
            this.testPassed.Offline = false;
            this.testPassed.TabIndex = 23;
            this.testPassed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.testPassed.WordWrap = false;
            // 
            // consoleLabel17
            // 
            this.consoleLabel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel17.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.AbsoluteFlat;
            this.consoleLabel17.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.InactiveText;
            this.consoleLabel17.DecimalPlaces = -1;
            this.consoleLabel17.Exclusive = false;
            this.consoleLabel17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel17.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel17, "consoleLabel17");
            this.consoleLabel17.Name = "consoleLabel17";
            this.consoleLabel17.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NoFormat;
            this.consoleLabel17.Offline = false;
            this.consoleLabel17.TabIndex = 21;
            this.consoleLabel17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel17.WordWrap = false;
            // 
            // printButton
            // 
            this.printButton.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.printButton.BackColor = System.Drawing.Color.GreenYellow;
            this.printButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Flat;
            this.printButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.InfoText;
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
            this.functionState.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Faint3d;
            this.functionState.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StaticText;
            this.functionState.DecimalPlaces = -1;
            this.functionState.Exclusive = false;
            this.functionState.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.functionState.ForeColor = System.Drawing.Color.Navy;
            this.functionState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.functionState, "functionState");
            this.functionState.Name = "functionState";
            this.functionState.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NoFormat;
            this.functionState.Offline = false;
            this.functionState.TabIndex = 23;
            this.functionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.functionState.WordWrap = false;
            // 
            // resultsButton
            // 
            this.resultsButton.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.resultsButton.BackColor = System.Drawing.Color.GreenYellow;
            this.resultsButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Flat;
            this.resultsButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.InfoText;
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
            // SMCalAirSensVol
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.Controls.Add(this.resultsButton);
            this.Controls.Add(this.functionState);
            this.Controls.Add(this.resultsPanel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.runtimeCounter);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.startStopButton);
            this.Name = "SMCalAirSensVol";

            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            this.resultsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.volume1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumeUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testPassed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Exceptions thrown while disposing, including from the base class, are swallowed, so
        /// closing the dialog does not raise an error.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Blanks only the two result labels. xmlResult and the print button are left as they are;
        /// Start is where printing is turned off.
        /// </summary>
        protected override void ClearResults()
        {
            testPassed.Text = "";
            volume1.Text = "";
        }
        protected override void GetResults(out string resultsXml, out bool xmlResults)
        {
            // Results always arrive as XML, which is why xmlResults is fixed to true.
            iRemoteSM.GetCalibrateAirSensorVolResults(out resultsXml);
            xmlResults = true;
        }
        protected override bool Start()
        {
            // Disabled at the start of each run so a previous run's results cannot be printed
            // while a new run is in progress; DisplayResults turns it back on.
            printButton.Enabled = false;

            return iRemoteSM.CalibrateAirSensorVol();
        }

        protected override void InstrumentAbort()
        {
            // Aborting the run resets the whole module rather than stopping only the calibration.
            iRemoteSM.ResetAutosampler();
        }

        /// <summary>
        /// Nothing is taken from the first status message for this function.
        /// </summary>
        protected override void FirstStatus(XmlNode asRoot)
        {
        }
        protected override void DisplayResults(XmlNode resultsRoot)
        {
            // Kept so the print button can rebuild the report later; printing is only enabled
            // after this has been set.
            xmlResult = resultsRoot.OuterXml;

            // Exact, case-sensitive match on "true": any other text, including "True" or "1",
            // shows NO. A missing Pass element makes the indexer return null and this line throws.
            if (resultsRoot["Pass"].InnerText == "true")
                testPassed.Text = YES;
            else
                testPassed.Text = NO;

            // Shown as received, with no numeric parsing or rounding, so the value matches the
            // instrument's own formatting.
            volume1.Text = resultsRoot["AirSensorVolMicroL"].InnerText;

            printButton.Enabled = true;
        }

        protected override Queue GetStatusAndData()
        {
            // The queue holds a single status XML string per poll.
            Queue Info = new Queue();
            // The status is read afresh from the instrument on every poll.
            Info.Enqueue(iRemoteSM.AutosamplerStatusXml);
            return Info;
        }

        /// <summary>
        /// Formats the stored results XML as report text and passes it to the base class's Print.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            string textResults = XmlToText(xmlResult);
            Print(textResults);
        }

        /// <summary>
        /// Builds a three-part report: a header with the test name, a Passed/Failed line and a
        /// volume line. Each part comes from a resource format string with a {0} placeholder. For
        /// example, Pass "true" and AirSensorVolMicroL "42.5" give the header, a line with the
        /// Passed text and a line with 42.5.
        /// </summary>
        public static string XmlToText(string xmlIn)
        {
            try
            {
                string testName = Resources.GetString("SM_CalAirSensorVol");
                string printName = Resources.GetString("SM_CalAirSensorVol");
                XmlDocument doc = new XmlDocument();
                // A null or malformed string throws here and falls through to the raw-XML return
                // below.
                doc.LoadXml(xmlIn);

                XmlNode root = doc.DocumentElement;
                System.Text.StringBuilder outputString = new System.Text.StringBuilder();
                outputString.AppendFormat(Resources.GetString("SMTest_Results"), testName);
                string resultString;
                // Same strict "true" test as DisplayResults, so the printed report and the
                // on-screen result always agree.
                if (root["Pass"].InnerText == "true")
                    resultString = Resources.GetString("Passed");
                else
                    resultString = Resources.GetString("Failed");

                outputString.AppendFormat(Resources.GetString("SMCal_Test"), resultString);
                outputString.AppendFormat(
                    Resources.GetString("SMCalAirSensorVol_Volume"),
                    root["AirSensorVolMicroL"].InnerText);
                return outputString.ToString();
            }

            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }

            // On any parse or format failure the raw XML is returned, so printing still produces
            // output rather than nothing.
            return xmlIn;
        }

        protected override void OnDiagResultsAvailable()
        {
            // Opens the results view automatically when results arrive, unless it is already being
            // shown.
            if (!bShowResults)
                this.resultsButton_Click(this, new System.EventArgs());
        }
    }
}
