/*
 * Runs a WinForms diagnostic dialog that asks the remote sample manager to defrost, using the
 * start/stop button, close button, state label and runtime counter that the base class drives. The
 * constructor that takes an IRemoteSM loads the localized strings and hands the controls to the
 * base class. When the instrument has no elevator, it also moves the sample manager door row up
 * and hides the organizer door row. Status updates feed AdditionalStatusUpdateRunningOrNot, which
 * stores the door flags that Start checks later, so a defrost is sent only after a status update
 * has seen the required doors open. InstrumentAbort resets the autosampler.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Dialog that runs the sample manager defrost function.
    /// </summary>
    [ComVisible(false)]
    public class SMDefrost : DiagDialogBaseClass
    {
        /// <summary>
        /// Written only by AdditionalStatusUpdateRunningOrNot and read by Start, so it stays false
        /// until the first status update arrives.
        /// </summary>
        bool smDoorOpen = false;
        bool soDoorOpen = false;
        /// <summary>
        /// Read once in the constructor; it decides whether the organizer door row is shown, parsed
        /// from status and required by Start.
        /// </summary>
        bool hasElevator = false;

        private string DEFROST;
        private string SAMPMANDOORTXT;
        private string SAMPORGDOORTXT;
        private string OPEN;
        private string CLOSED;
        private string SAMPLE_MAN_AND_ORG_DOOR_OPEN;
        private string SAMPLE_MAN_DOOR_OPEN;
        private string FAILED_TO_START;
        private string WARNING;
        private string ERROR;

        private Talrelor.Controls.CounterControl runtimeCounter;
        private ConsoleLabel label15;
        private ConsoleButton closeButton;
        private ConsoleButton startStopButton;
        private ConsoleLabel functionState;
        private ConsoleLabel smDoorLabel;
        private ConsoleLabel soDoorLabel;
        private ConsoleLabel smDoorVar;
        private ConsoleLabel soDoorVar;
        /// <summary>
        /// Together with keyword, holds the help ID that was active before this dialog was
        /// activated, so Deactivate can restore it.
        /// </summary>
        private string filename;
        private string keyword;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;

        private System.ComponentModel.Container components = null;

        private IRemoteSM iRemoteSM = null;

        #region Constructors

        /// <summary>
        /// Builds only the controls: iRemoteSM stays null, the localized strings stay unset and
        /// none of the controls is handed to the base class.
        /// </summary>
        public SMDefrost()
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
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iRemote">Interface reference</param>
        public SMDefrost(IRemoteSM iRemote)
        {
            try
            {
                InitializeComponent();

                // Set after InitializeComponent, because the designer code clears Units to an
                // empty string.
                runtimeCounter.Units = Resources.GetString("Units_Minutes");

                // create instance from interface reference
                iRemoteSM = iRemote;

                // Set object references
                DEFROST = Resources.GetString("SMDefrost_Defrost");
                SAMPMANDOORTXT = Resources.GetString("SMDefrost_SMDoor");
                SAMPORGDOORTXT = Resources.GetString("SMDefrost_SODoor");
                OPEN = Resources.GetString("SMDefrost_DoorOpen");
                CLOSED = Resources.GetString("SMDefrost_DoorClosed");
                SAMPLE_MAN_AND_ORG_DOOR_OPEN = Resources.GetString(
                    "SMDefrost_DoorsAreOpen");
                SAMPLE_MAN_DOOR_OPEN = Resources.GetString("SMDefrost_SMDoorOpen");
                FAILED_TO_START = Resources.GetString("SMDefrost_FailedMessage");
                WARNING = Resources.GetString("Warning");
                ERROR = Resources.GetString("SM_Error");

                // These assignments give the base class the controls it uses to start, stop, show
                // state and count runtime.
                StartStopButton = startStopButton;
                CloseButton = closeButton;
                FunctionStateLabel = functionState;
                RuntimeCounter = this.runtimeCounter;
                // Everything from here on reads iRemoteSM, so a null interface throws at this
                // line. The catch below then logs it, leaving a partly set up dialog.
                InstrIdentifier = iRemoteSM.AutosamplerName;
                FunctionNameToLog = DEFROST;
                FunctionName = DEFROST;

                hasElevator = iRemoteSM.HasElevator;
                // Without an elevator, the sample manager door row moves to the organizer row's
                // place and the organizer row is hidden, so no empty gap is left.
                if (hasElevator)
                {
                    Text = Resources.GetString("SMDefrost_CaptionWithElevator");
                }
                else
                {
                    Text = Resources.GetString("SMDefrost_CaptionWithoutElevator");
                    smDoorLabel.Location = new Point(104, 64);
                    smDoorVar.Location = new Point(296, 64);
                    soDoorLabel.Visible = false;
                    soDoorVar.Visible = false;
                }
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }

        }
        #endregion Constructors

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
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
       #endregion Dispose

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMDefrost));
            this.startStopButton = new Talrelor.DALLENOR.ConsoleButton();
            this.closeButton = new Talrelor.DALLENOR.ConsoleButton();
            this.runtimeCounter = new Talrelor.Controls.CounterControl();
            this.label15 = new Talrelor.DALLENOR.ConsoleLabel();
            this.functionState = new Talrelor.DALLENOR.ConsoleLabel();
            this.smDoorLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.soDoorLabel = new Talrelor.DALLENOR.ConsoleLabel();
            this.smDoorVar = new Talrelor.DALLENOR.ConsoleLabel();
            this.soDoorVar = new Talrelor.DALLENOR.ConsoleLabel();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smDoorLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.soDoorLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smDoorVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.soDoorVar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // startStopButton
            // 
            this.startStopButton.BackColor = System.Drawing.Color.GreenYellow;
            this.startStopButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ConsoleCustomColor;
            this.startStopButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ConsoleButton;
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
            this.closeButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ConsoleCustomColor;
            this.closeButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ConsoleButton;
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
            this.runtimeCounter.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ConsolePanelBackground;
            this.runtimeCounter.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TalrelorCounterControl;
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
            this.label15.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ConsolePanelBackground;
            this.label15.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TalrelorLabel;
            this.label15.DecimalPlaces = -1;
            this.label15.Exclusive = false;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.SlateGray;
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.label15.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Text;
            this.label15.Offline = false;
            this.label15.TabIndex = 6;
            this.label15.WordWrap = false;
            // 
            // functionState
            // 
            this.functionState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.functionState.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ConsolePanelBackground;
            this.functionState.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ConsoleLabel;
            this.functionState.DecimalPlaces = -1;
            this.functionState.Exclusive = false;
            this.functionState.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.functionState.ForeColor = System.Drawing.Color.Navy;
            this.functionState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.functionState, "functionState");
            this.functionState.Name = "functionState";
            this.functionState.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Text;
            this.functionState.Offline = false;
            this.functionState.TabIndex = 23;
            this.functionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.functionState.WordWrap = false;
            // 
            // smDoorLabel
            // 
            this.smDoorLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.smDoorLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ConsolePanelBackground;
            this.smDoorLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TalrelorLabel;
            this.smDoorLabel.DecimalPlaces = -1;
            this.smDoorLabel.Exclusive = false;
            this.smDoorLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.smDoorLabel.ForeColor = System.Drawing.Color.SlateGray;
            this.smDoorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.smDoorLabel, "smDoorLabel");
            this.smDoorLabel.Name = "smDoorLabel";
            this.smDoorLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Text;
            this.smDoorLabel.Offline = false;
            this.smDoorLabel.TabIndex = 24;
            this.smDoorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.smDoorLabel.WordWrap = false;
            // 
            // soDoorLabel
            // 
            this.soDoorLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.soDoorLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ConsolePanelBackground;
            this.soDoorLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TalrelorLabel;
            this.soDoorLabel.DecimalPlaces = -1;
            this.soDoorLabel.Exclusive = false;
            this.soDoorLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.soDoorLabel.ForeColor = System.Drawing.Color.SlateGray;
            this.soDoorLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.soDoorLabel, "soDoorLabel");
            this.soDoorLabel.Name = "soDoorLabel";
            this.soDoorLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Text;
            this.soDoorLabel.Offline = false;
            this.soDoorLabel.TabIndex = 25;
            this.soDoorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.soDoorLabel.WordWrap = false;
            // 
            // smDoorVar
            // 
            this.smDoorVar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.smDoorVar.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ConsolePanelBackground;
            this.smDoorVar.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ConsoleLabel;
            this.smDoorVar.DecimalPlaces = -1;
            this.smDoorVar.Exclusive = false;
            this.smDoorVar.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.smDoorVar.ForeColor = System.Drawing.Color.Navy;
            this.smDoorVar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.smDoorVar, "smDoorVar");
            this.smDoorVar.Name = "smDoorVar";
            this.smDoorVar.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Text;
            this.smDoorVar.Offline = false;
            this.smDoorVar.TabIndex = 26;
            this.smDoorVar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.smDoorVar.WordWrap = false;
            // 
            // soDoorVar
            // 
            this.soDoorVar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.soDoorVar.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.ConsolePanelBackground;
            this.soDoorVar.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ConsoleLabel;
            this.soDoorVar.DecimalPlaces = -1;
            this.soDoorVar.Exclusive = false;
            this.soDoorVar.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.soDoorVar.ForeColor = System.Drawing.Color.Navy;
            this.soDoorVar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.soDoorVar, "soDoorVar");
            this.soDoorVar.Name = "soDoorVar";
            this.soDoorVar.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Text;
            this.soDoorVar.Offline = false;
            this.soDoorVar.TabIndex = 27;
            this.soDoorVar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.soDoorVar.WordWrap = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.soDoorVar);
            this.Controls.Add(this.smDoorVar);
            this.Controls.Add(this.soDoorLabel);
            this.Controls.Add(this.smDoorLabel);
            this.Controls.Add(this.functionState);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.runtimeCounter);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.startStopButton);
            this.Name = "SMDefrost";
            this.Deactivate += new System.EventHandler(this.SMDefrost_Deactivate);
            this.Activated += new System.EventHandler(this.SMDefrost_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smDoorLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.soDoorLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smDoorVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.soDoorVar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Diagnostic Function Implementation

        /// <summary>
        /// This method starts the function
        /// </summary>
        /// <returns></returns>
        protected override bool Start()
        {
            // Timeout passed to the defrost request (60 secs)
            const System.Single TIMEOUT = 60f;

            // With an elevator and the sample manager door open but the organizer door closed, the
            // first branch shows the combined message and returns false. Without an elevator, only
            // smDoorOpen is checked.
            bool status = true;
            // The doors must be open before the defrost is started
            if (hasElevator && (!smDoorOpen || !soDoorOpen))
            {
                DallenorMessageBox.Show(1, SAMPLE_MAN_AND_ORG_DOOR_OPEN, ERROR,
                    MessageBoxButtons.OK,DallenorMessageBox.MessageType.Exclamation);
                status = false;
            }
            else if (!smDoorOpen)
            {
                DallenorMessageBox.Show(1, SAMPLE_MAN_DOOR_OPEN, ERROR,
                    MessageBoxButtons.OK, DallenorMessageBox.MessageType.Exclamation);
                status = false;
            }

            if (status) // all required doors are open
            {
                // Reached only when every required door was seen open, so a refused start never
                // calls the instrument.
                iRemoteSM.Defrost(true, true, TIMEOUT);
            }
            return status;

        }

        /// <summary>
        /// This method is called if an error occurs during the function.
        /// Reset the submodule because the Abort function is gone
        /// </summary>
        protected override void InstrumentAbort()
        {
            iRemoteSM.ResetAutosampler();
        }

        /// <summary>
        /// Gets the status and data.
        /// </summary>
        /// <returns>Queue holding the autosampler status XML</returns>
        protected override Queue GetStatusAndData()
        {

            // Get the status and data from the autosampler instrument
            Queue q = new Queue();
            // The queue holds one item, the autosampler status XML string read at the time of the
            // call.
            q.Enqueue(iRemoteSM.AutosamplerStatusXml);
            return q;
        }

        /// <summary>
        /// Gets the results.
        /// </summary>
        /// <param name="resultsXml">Set the results here</param>
        /// <param name="xmlResults">True if the results are to be filtered
        /// by the filter service, False if the results are in text 
        /// format.</param>
        protected override void GetResults(out string resultsXml, 
            out bool xmlResults)
        {
            // The result is a fixed localized text, and xmlResults is false, so it is treated as
            // plain text rather than filtered XML.
            resultsXml = Resources.GetString("SMDefrost_DefrostCompleted");
            xmlResults = false;
        }

        /// <summary>
        /// Update the door states from the autosampler status
        /// </summary>
        /// <param name="asRoot">Autosampler status root node</param>
        protected override void AdditionalStatusUpdateRunningOrNot(XmlNode asRoot)
        {
            string True = "true";
            // The assignment inside the condition stores the flag and picks the label text in one
            // step. The match is case-sensitive, so only exactly "true" counts as open. If the
            // element is missing, the indexer returns null and reading InnerText throws.
            if (smDoorOpen = (asRoot["IsDoorOpen"].InnerText == True))
                smDoorVar.Text = OPEN;
            else
                smDoorVar.Text = CLOSED;
            // Without an elevator, soDoorOpen is never updated and stays false, which Start
            // tolerates because it checks that flag only when hasElevator is true.
            if (hasElevator)
            {
                if (soDoorOpen = (asRoot["IsElevDoorOpen"].InnerText == True))
                    soDoorVar.Text = OPEN;
                else
                    soDoorVar.Text = CLOSED;
            }
        }


        // Help Code
        private void SMDefrost_Activated(object sender, System.EventArgs e)
        {
            // Saves the current help ID into filename and keyword before pointing F1 help at the
            // defrost page.
            Talrelor.DALLENOR.F1HelpFilter.GetHelpID(ref filename, 
                ref keyword);
            Talrelor.DALLENOR.F1HelpFilter.SetHelpID(this, 
                Talrelor.DALLENOR.SMGlobals.HelpFile, 
                "Maintaining_the_Sample_Manager_and_Organizer/"
                + "Defrosting_the_Sample_Manager_and_Organizer.htm");
        }

        private void SMDefrost_Deactivate(object sender, System.EventArgs e)
        {
            // Restores the help ID that SMDefrost_Activated saved, so F1 help in the window behind
            // this one goes back to its own page.
            F1HelpFilter.SetPreviousHelpID(filename, keyword);
        }


        #endregion Diagnostic Function Implementation

    }
}
