/*
 * Runs a three-stage rotary tray calibration on the autosampler as a dialog built on
 * DiagDialogBaseClass, filling in the hooks that class declares. Start sends the calibrate command
 * for each stage below TOTAL_STAGES, and GetStatusAndData returns the autosampler status XML.
 * AdditionalStatusUpdateRunningOrNot refreshes the step number and user message only when
 * CurrentStage differs from userMsgStage. GetResults fetches the results XML, DisplayResults shows
 * the offset and keeps the XML in xmlResult, and the print button turns that XML into text through
 * XmlToText. Only the constructor taking IRemoteSM sets the remote, the stage messages and the
 * base-class control properties.
 */
using System;
using System.Text;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.Runtime.InteropServices;
using Microsoft.Samples;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using Talrelor.DALLENOR.PlotControl;
using Talrelor.ACQUITYPlot;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// SMCalTray is a dialog tray used for the calibrating the rotary tray such that the needle is able to reach the top and the bottom of the vial.
	/// </summary>
	[ComVisible(false)]
	public class SMCalTray : DiagDialogBaseClass
	{
		#region Stages

		/// <summary>
		/// Also sizes stageTextMessages, limits which stages Start sends to the instrument, and
		/// marks the stage at which the Finish text replaces the start button.
		/// </summary>
		const int TOTAL_STAGES = 3;		// 3 stages
		const int REQ_RESULTS_STAGE = 2;
		const bool RESET_AT_FINAL_STAGE = true;	// Close button still enabled on the final stage.

		#endregion // Stages

        #region Variables

        ConsoleButton startStopButton;
        ConsoleButton closeButton;
        ConsolePanel resultsPanel;
        ConsoleLabel consoleLabel2;
        ConsoleLabel consoleLabel17;
        ConsoleLabel functionState;
        ConsoleButton newPrintButton;
        ConsoleButton resultsButton;
        ConsoleLabel offsetUnits;
        ConsoleLabel offsetResult;
        Microsoft.Samples.LocalizationFilter localizationFilter1;
        ConsoleLabel userMessage;
        ConsoleLabel consoleLabel1;
        ConsoleLabel consoleLabel3;
        ConsoleLabel currentStepNumber;
        ConsoleLabel totalStepsInDiag;

        	/// <summary>
        	/// Outer XML of the last displayed results. It stays null until DisplayResults runs,
        	/// and the print button is only enabled after that.
        	/// </summary>
        	string xmlResult;
	    /// <summary>
	    /// Last stage whose labels were shown. It starts at 0, so the first status with
	    /// CurrentStage 1 triggers an update.
	    /// </summary>
	    int userMsgStage;
	    string[] stageTextMessages;

		/// <summary>
		/// Help file and keyword saved on activation and restored on deactivation.
		/// </summary>
		string filename;
		string keyword;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Stays null under the default constructor, yet GetResults, Start, InstrumentAbort and
        /// GetStatusAndData all dereference it.
        /// </summary>
        private IRemoteSM iRemoteSM = null;
        
        #endregion // Variables

        /// <summary>
        /// Default constructor for SMCalTray. However, should use the one with the parameter.
        /// </summary>
        public SMCalTray()
            : base(TOTAL_STAGES, REQ_RESULTS_STAGE, RESET_AT_FINAL_STAGE)
        {
            // Builds the controls only; no remote, texts or base-class control properties are set
            // here.
            try
            {
			InitializeComponent();
            }
            catch (System.Exception exp)
            {
                TraceLog.WriteException(exp);
            }
		}

        /// <summary>
        /// Used to create an instance of an SMCalTray object, initialize class variables and the text labels
        /// </summary>
        /// <param name="iRemote">The remote for the instrument the diagnostic is running on</param>
        public SMCalTray(IRemoteSM iRemote)
            : base(TOTAL_STAGES, REQ_RESULTS_STAGE, RESET_AT_FINAL_STAGE)
        {
            try
            {
                InitializeComponent();
                iRemoteSM = iRemote;
				// Exposes these designer controls to the base class through its properties.
				StartStopButton = this.startStopButton;
				CloseButton = this.closeButton;
				FunctionStateLabel = this.functionState;
				BottomControl = this.resultsPanel;
				ResultsButton = this.resultsButton;

				// iRemote must not be null. A null here throws, the catch logs it, and the
				// buttons, texts and stage messages are left unset.
				InstrIdentifier = iRemoteSM.AutosamplerName;
				StartText = Resources.GetString("CalTray_NextButtonText");
				StopText = Resources.GetString("CalTray_CancelButtonText");
				FunctionNameToLog = Resources.GetString("CalTrayLog");
				FunctionName = Resources.GetICSEnumeration("tFunction", "Fid_CalibrateTray_1205");

				// Set the initial value for the stage count.
				this.totalStepsInDiag.Text = TOTAL_STAGES.ToString();

				// Setup stage messages
				this.stageTextMessages = new string[TOTAL_STAGES];
				// Indexed by stage minus one, so stage 1 shows entry 0 and stage 3 shows entry 2.
				this.stageTextMessages[0] = Resources.GetString("CalTrayUserMsg_Stage1");
				this.stageTextMessages[1] = Resources.GetString("CalTrayUserMsg_Stage2");
				this.stageTextMessages[2] = Resources.GetString("CalTrayUserMsg_Stage3");
				this.userMsgStage = 0;
            }
            catch (System.Exception ex)
            {
                TraceLog.WriteException(ex);
            }            
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMCalTray));
            this.startStopButton = new Talrelor.DALLENOR.ConsoleButton();
            this.closeButton = new Talrelor.DALLENOR.ConsoleButton();
            this.resultsPanel = new Talrelor.DALLENOR.ConsolePanel();
            this.newPrintButton = new Talrelor.DALLENOR.ConsoleButton();
            this.offsetResult = new Talrelor.DALLENOR.ConsoleLabel();
            this.offsetUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel2 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel17 = new Talrelor.DALLENOR.ConsoleLabel();
            this.functionState = new Talrelor.DALLENOR.ConsoleLabel();
            this.resultsButton = new Talrelor.DALLENOR.ConsoleButton();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            this.userMessage = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel1 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel3 = new Talrelor.DALLENOR.ConsoleLabel();
            this.currentStepNumber = new Talrelor.DALLENOR.ConsoleLabel();
            this.totalStepsInDiag = new Talrelor.DALLENOR.ConsoleLabel();
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).BeginInit();
            this.resultsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.newPrintButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offsetResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.offsetUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentStepNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalStepsInDiag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // startStopButton
            // 
            this.startStopButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.startStopButton.BackColor = System.Drawing.Color.GreenYellow;
            this.startStopButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Never_Offline;
            this.startStopButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Button;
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
            this.closeButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Never_Offline;
            this.closeButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Button;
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
            // resultsPanel
            // 
            this.resultsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.resultsPanel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Status_Bar;
            this.resultsPanel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.windowNormal;
            this.resultsPanel.Controls.Add(this.newPrintButton);
            this.resultsPanel.Controls.Add(this.offsetResult);
            this.resultsPanel.Controls.Add(this.offsetUnits);
            this.resultsPanel.Controls.Add(this.consoleLabel2);
            this.resultsPanel.Controls.Add(this.consoleLabel17);
            this.resultsPanel.Exclusive = false;
            this.resultsPanel.Font = new System.Drawing.Font("Courier New", 12F);
            this.resultsPanel.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.resultsPanel, "resultsPanel");
            this.resultsPanel.Name = "resultsPanel";
            this.resultsPanel.Offline = false;
            this.resultsPanel.RoundedCorners = true;
            this.resultsPanel.TabIndex = 8;
            // 
            // newPrintButton
            // 
            this.newPrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.newPrintButton.BackColor = System.Drawing.Color.GreenYellow;
            this.newPrintButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Never_Offline;
            this.newPrintButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Button;
            this.newPrintButton.Enabled = false;
            this.newPrintButton.Exclusive = false;
            this.newPrintButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.newPrintButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.newPrintButton.ForeColor = System.Drawing.Color.Black;
            this.newPrintButton.HasError = false;
            this.newPrintButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.newPrintButton, "newPrintButton");
            this.newPrintButton.Name = "newPrintButton";
            this.newPrintButton.Offline = false;
            this.newPrintButton.TabIndex = 27;
            this.newPrintButton.ToolTip = "";
            this.newPrintButton.UseVisualStyleBackColor = false;
            this.newPrintButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // offsetResult
            // 
            this.offsetResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.offsetResult.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Status_Bar;
            this.offsetResult.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Application;
            this.offsetResult.DecimalPlaces = 1;
            this.offsetResult.Exclusive = false;
            this.offsetResult.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.offsetResult.ForeColor = System.Drawing.Color.Navy;
            this.offsetResult.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.offsetResult, "offsetResult");
            this.offsetResult.Name = "offsetResult";
            this.offsetResult.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NFE_Numeric;
            this.offsetResult.Offline = false;
            this.offsetResult.TabIndex = 26;
            this.offsetResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.offsetResult.WordWrap = false;
            // 
            // offsetUnits
            // 
            this.offsetUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.offsetUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Status_Bar;
            this.offsetUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Functions;
            this.offsetUnits.DecimalPlaces = -1;
            this.offsetUnits.Exclusive = false;
            this.offsetUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.offsetUnits.ForeColor = System.Drawing.Color.SlateGray;
            this.offsetUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.offsetUnits, "offsetUnits");
            this.offsetUnits.Name = "offsetUnits";
            this.offsetUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NFE_Numeric;
            this.offsetUnits.Offline = false;
            this.offsetUnits.TabIndex = 25;
            this.offsetUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.offsetUnits.WordWrap = false;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Status_Bar;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Template_String;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NFE_Numeric;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.TabIndex = 0;
            this.consoleLabel2.WordWrap = false;
            // 
            // consoleLabel17
            // 
            this.consoleLabel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel17.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Status_Bar;
            this.consoleLabel17.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Not_In_Use_Anymore;
            this.consoleLabel17.DecimalPlaces = -1;
            this.consoleLabel17.Exclusive = false;
            this.consoleLabel17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel17.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel17, "consoleLabel17");
            this.consoleLabel17.Name = "consoleLabel17";
            this.consoleLabel17.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NFE_Numeric;
            this.consoleLabel17.Offline = false;
            this.consoleLabel17.TabIndex = 21;
            this.consoleLabel17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel17.WordWrap = false;
            // 
            // functionState
            // 
            this.functionState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.functionState.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Info_Bar;
            this.functionState.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Application;
            this.functionState.DecimalPlaces = -1;
            this.functionState.Exclusive = false;
            this.functionState.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.functionState.ForeColor = System.Drawing.Color.Navy;
            this.functionState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.functionState, "functionState");
            this.functionState.Name = "functionState";
            this.functionState.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NFE_Numeric;
            this.functionState.Offline = false;
            this.functionState.TabIndex = 23;
            this.functionState.WordWrap = false;
            // 
            // resultsButton
            // 
            this.resultsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.resultsButton.BackColor = System.Drawing.Color.GreenYellow;
            this.resultsButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Never_Offline;
            this.resultsButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Button;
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
            // userMessage
            // 
            this.userMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.userMessage.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Info_Bar;
            this.userMessage.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Application;
            this.userMessage.DecimalPlaces = -1;
            this.userMessage.Exclusive = false;
            this.userMessage.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.userMessage.ForeColor = System.Drawing.Color.Navy;
            this.userMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.userMessage, "userMessage");
            this.userMessage.Name = "userMessage";
            this.userMessage.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NFE_Numeric;
            this.userMessage.Offline = false;
            this.userMessage.TabIndex = 25;
            this.userMessage.WordWrap = true;
            // 
            // consoleLabel1
            // 
            this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Info_Bar;
            this.consoleLabel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Not_In_Use_Anymore;
            this.consoleLabel1.DecimalPlaces = -1;
            this.consoleLabel1.Exclusive = false;
            this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel1.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
            this.consoleLabel1.Name = "consoleLabel1";
            this.consoleLabel1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NFE_Numeric;
            this.consoleLabel1.Offline = false;
            this.consoleLabel1.TabIndex = 26;
            this.consoleLabel1.WordWrap = false;
            // 
            // consoleLabel3
            // 
            this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Info_Bar;
            this.consoleLabel3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Not_In_Use_Anymore;
            this.consoleLabel3.DecimalPlaces = -1;
            this.consoleLabel3.Exclusive = false;
            this.consoleLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel3.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
            this.consoleLabel3.Name = "consoleLabel3";
            this.consoleLabel3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NFE_Numeric;
            this.consoleLabel3.Offline = false;
            this.consoleLabel3.TabIndex = 27;
            this.consoleLabel3.WordWrap = false;
            // 
            // currentStepNumber
            // 
            this.currentStepNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.currentStepNumber.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Status_Bar;
            this.currentStepNumber.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Application;
            this.currentStepNumber.DecimalPlaces = 0;
            this.currentStepNumber.Exclusive = false;
            this.currentStepNumber.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.currentStepNumber.ForeColor = System.Drawing.Color.Navy;
            this.currentStepNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.currentStepNumber, "currentStepNumber");
            this.currentStepNumber.Name = "currentStepNumber";
            this.currentStepNumber.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NFE_Numeric;
            this.currentStepNumber.Offline = false;
            this.currentStepNumber.TabIndex = 28;
            this.currentStepNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.currentStepNumber.WordWrap = false;
            // 
            // totalStepsInDiag
            // 
            this.totalStepsInDiag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.totalStepsInDiag.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Status_Bar;
            this.totalStepsInDiag.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Application;
            this.totalStepsInDiag.DecimalPlaces = 0;
            this.totalStepsInDiag.Exclusive = false;
            this.totalStepsInDiag.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.totalStepsInDiag.ForeColor = System.Drawing.Color.Navy;
            this.totalStepsInDiag.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.totalStepsInDiag, "totalStepsInDiag");
            this.totalStepsInDiag.Name = "totalStepsInDiag";
            this.totalStepsInDiag.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.NFE_Numeric;
            this.totalStepsInDiag.Offline = false;
            this.totalStepsInDiag.TabIndex = 29;
            this.totalStepsInDiag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.totalStepsInDiag.WordWrap = false;
            // 
            // SMCalTray
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(522, 270);
            this.Controls.Add(this.totalStepsInDiag);
            this.Controls.Add(this.currentStepNumber);
            this.Controls.Add(this.consoleLabel3);
            this.Controls.Add(this.consoleLabel1);
            this.Controls.Add(this.userMessage);
            this.Controls.Add(this.resultsButton);
            this.Controls.Add(this.functionState);
            this.Controls.Add(this.resultsPanel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.startStopButton);
            this.Name = "SMCalTray";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.Deactivate += new System.EventHandler(this.SMCalTray_Deactivate);
            this.Activated += new System.EventHandler(this.SMCalTray_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).EndInit();
            this.resultsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.newPrintButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offsetResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.offsetUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentStepNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalStepsInDiag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Use to dish the program, used when the program is closed
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Any exception raised while disposing is caught and discarded, so this method does
            // not throw.
            try
            {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            }
            catch (System.Exception)
            {
            }            
        }

        #region DiagDialogBaseClass Overrides

        /// <summary>
		/// Clear data from current run and update the display.
		/// </summary>
		protected override void ClearResults()
		{
			// Only the offset label is cleared; xmlResult still holds the previous run's XML.
			this.offsetResult.Text = string.Empty;
		}

		/// <summary>
		/// Gets the results of the Cal Tray steps 
		/// </summary>
		/// <param name="resultsXml">out, XML data with the list of the various calibration results.</param>
		/// <param name="xmlResults">out, true if the data returned is XML.</param>
		protected override void GetResults(out string resultsXml, out bool xmlResults)
		{
			// The compatibility object is looked up by the remote's Name and fills resultsXml;
			// xmlResults is always true, so the text is treated as XML.
			SMGlobals.Compat( iRemoteSM.Name ).GetCalibrateTrayResults( out resultsXml );
			xmlResults = true;
		}

		/// <summary>
		/// Start the instrument for the selected stage.
		/// </summary>
		/// <param name="stageNumber">The Stage Number to start.</param>
		/// <returns>true.</returns>
		protected override bool Start(int stageNumber)
		{            
			// Printing stays off while a stage runs, and DisplayResults turns it back on.
			this.newPrintButton.Enabled = false;

			// With TOTAL_STAGES of 3, stage numbers 0 to 2 send CalibrateTray; 3 or more sends
			// nothing but still returns true.
			if (stageNumber < TOTAL_STAGES)
			{
				SMGlobals.Compat( iRemoteSM.Name ).CalibrateTray(stageNumber);
			}
					
			return true;
		}

		/// <summary>
        /// If the close button is clicked and the text state is at a finish state, issue an internal reset
		/// </summary>
		protected override void OnCloseClicked()
		{
			// CloseText equals the Finish text only after AdditionalStatusUpdateRunningOrNot
			// reaches the final stage, so closing earlier sends no reset.
			if (this.CloseText == Resources.GetString("CalTray_FinishButtonText") && this.IssueResetAtFinalStage)
				InstrumentAbort();			                
		}
		
		/// <summary>
		/// Send reset to the instrument.
		/// </summary>
		protected override void InstrumentAbort()
		{
			this.iRemoteSM.ResetAutosampler();
		}

		/// <summary>
		/// Process the first Status retrieved after clicking enter.
		/// </summary>
		/// <param name="asRoot">XmlNode root containing the status information of the instrument.</param>
		protected override void FirstStatus( XmlNode asRoot )
		{
		}

		/// <summary>
		/// Processes any additional updateable status
		/// </summary>
		/// <param name="asRoot">The status</param>
		protected override void AdditionalStatusUpdateRunningOrNot( XmlNode asRoot )
		{
            //only update the GUI controls if there was a stage change
            if (this.CurrentStage != this.userMsgStage)
            {
                // Recorded first, so later polls reporting the same stage leave the labels
                // untouched.
                this.userMsgStage = CurrentStage;
                this.currentStepNumber.Text = this.CurrentStage.ToString();
                
                //at the end, hide the 'Start' button and display the 'Finish' button
                if (this.CurrentStage == TOTAL_STAGES)
                {
                    this.startStopButton.Visible = false;
                    this.CloseText = Resources.GetString("CalTray_FinishButtonText");
                }

                //check if we are at a stage with a user message, if so, that text, or nothing past the final stage
                if (this.CurrentStage <= TOTAL_STAGES)
                    this.userMessage.Text = this.stageTextMessages[this.CurrentStage - 1];
                else
                    this.userMessage.Text = string.Empty;
                
                // Re-enables the message that OnDiagStarted disabled, once the new stage text is
                // in place.
                this.userMessage.Enabled = true;
            } 
		}

		/// <summary>
		/// Executes this handler on the main thread after the diagnostic thread is started.
		/// </summary>
		protected override void OnDiagStarted()
		{
            // Stays disabled until the next stage change in AdditionalStatusUpdateRunningOrNot
            // enables it again.
            this.userMessage.Enabled = false;
		}

		/// <summary>
		/// Display results.
		/// </summary>
		/// <param name="resultsRoot">XmlNode containing results.</param>
		protected override void DisplayResults(XmlNode resultsRoot)
		{
			// Kept whole so the print button can format it later.
			this.xmlResult = resultsRoot.OuterXml;

			// If there is no OffsetDegrees element, the indexer yields null and InnerText throws
			// before printing is enabled.
			this.offsetResult.Text = resultsRoot["OffsetDegrees"].InnerText;              
			this.newPrintButton.Enabled = true;
		}

		/// <summary>
		/// Get the status and puts it into a Queue for use in the DiagDialogBaseClass
		/// </summary>
		/// <returns>Queue holding the autosampler status.</returns>
		protected override Queue GetStatusAndData ()
		{
			// Each poll yields a queue with exactly one item, the status XML string.
			Queue results = new Queue( );

			results.Enqueue( this.iRemoteSM.AutosamplerStatusXml );

			return results;
        }

        #endregion

		/// <summary>
		/// Prints the results of the Calibrate Tray to the printer
		/// </summary>
		private void printButton_Click(object sender, System.EventArgs e)
		{
			// If formatting fails, XmlToText returns the raw XML, so the raw text is printed
			// instead.
			string theResults = XmlToText(this.xmlResult);

			//send text to the printer
			Print(theResults);
		}

		private void SMCalTray_Deactivate(object sender, System.EventArgs e)
		{
			// Puts back the help topic that was active before this dialog took focus.
			F1HelpFilter.SetPreviousHelpID(filename, keyword);
		}

		private void SMCalTray_Activated(object sender, System.EventArgs e)
		{
			// Saves the current help ID into filename and keyword before pointing F1 help at the
			// tray calibration topic.
			F1HelpFilter.GetHelpID(ref filename, ref keyword);       
            F1HelpFilter.SetHelpID(this, SMGlobals.HelpFile, @"/Maintaining_the_Sample_Manager_and_Organizer/calibrating_the_rotary_tray.htm");
		}

		/// <summary>
		/// Builds a results header from the log function name, then one offset line, using resource
		/// format strings. Any failure, such as bad XML or a missing OffsetDegrees element, is
		/// logged and the input is returned unchanged.
		/// </summary>
		public static string XmlToText( string xmlIn )
		{
			string retval;

			try
			{
				string fnName = Resources.GetString("CalTrayLog");
				XmlDocument tempDoc = new XmlDocument();
				// With no resolver, external entities and DTDs referenced by the input are not
				// fetched.
				tempDoc.XmlResolver = null;

				tempDoc.LoadXml( xmlIn );
				XmlNode root = tempDoc.DocumentElement;

				StringBuilder sb = new StringBuilder();

				// Add separator
				sb.AppendFormat( Resources.GetString("SMTest_Results"), fnName );

				sb.AppendFormat( Resources.GetString("SMCalTray_Offset"), root["OffsetDegrees"].InnerText );
				retval = sb.ToString();
			}
			catch (System.Exception exp)
			{
                TraceLog.WriteException(exp);
				retval = xmlIn;
			}

			return retval;
		}

        protected override void OnDiagResultsAvailable()
        {
            // Opens the results view through the results button handler unless bShowResults is
            // already set.
            if (!this.bShowResults)           
                this.resultsButton_Click(this, new System.EventArgs());
            
        }

	}

}
