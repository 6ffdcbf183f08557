/*
 * Runs the sample manager's needle and loop volume characterization as a diagnostic dialog built
 * on DiagDialogBaseClass. The constructor hands the dialog's buttons, labels, counter and results
 * panel to the base class, and the overrides supply the instrument-specific steps: Start stops the
 * pumps and starts the test, GetStatusAndData and FirstStatus read the autosampler status,
 * GetResults and DisplayResults fetch and show the results XML, and InstrumentAbort resets the
 * autosampler. DisplayResults keeps the results XML, which the print button turns into report text
 * through XmlToText. Activated and Deactivate swap the F1 help topic in and out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Resources;
using System.Runtime.InteropServices;
using System.Linq;

using Talrelor.Controls;
using Talrelor.DALLENOR.Remote;
using Talrelor.DALLENOR.CommonForms;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Dialog that characterizes the needle and loop volumes of the sample manager.
	/// </summary>
	[ComVisible(false)]
    public class SMSystemVolCal : DiagDialogBaseClass

	{
		private const double BASERUNTIME = 5;

		#region Designer Members
		private ConsoleButton			startStopButton;
		private Talrelor.Controls.CounterControl counterBarControl;
		private ConsoleLabel label15;
		private ConsoleButton closeButton;
		private ConsolePanel panel1;
		private ConsoleLabel consoleLabel2;
		private ConsoleLabel consoleLabel4;
		private ConsoleLabel consoleLabel5;
		private ConsoleLabel consoleLabel8;
		private ConsoleLabel consoleLabel14;
		private ConsoleLabel consoleLabel16;
		private ConsoleLabel consoleLabel17;
		private ConsoleLabel consoleLabel19;
		private ConsoleLabel needleConfigVol;
		private ConsoleLabel needleMeasVol;
		private ConsoleLabel needlePassed;
		private ConsoleLabel loopPassed;
		private ConsoleLabel loopConfigVol;
		private ConsoleLabel loopMeasVol;
		private ConsoleLabel consoleLabel9;
		private ConsoleLabel consoleLabel1;
		private ConsoleLabel consoleLabel11;
		private ConsoleLabel consoleLabel13;
		private ConsoleLabel sysVolWithLoop;
		private ConsoleLabel sysVolWithoutLoop;
		private ConsoleButton printButton;
		private ConsoleLabel functionState;
        private ConsoleLabel consoleLabel10;
        private ConsoleButton resultsButton;
        private ConsoleLabel consoleLabel12;
        private ConsoleLabel consoleLabel15;
        private ConsoleLabel consoleLabel3;
        private ConsoleLabel consoleLabel7;
        private ConsoleLabel syringeConfigVol;

        /// <summary>
        /// The OuterXml of the last results shown. DisplayResults writes it and only the print
        /// handler reads it.
        /// </summary>
        private string xmlResult;

        /// <summary>
        /// These strings are looked up once per instance, because the field initializers run before
        /// either constructor body.
        /// </summary>
        private string STARTTEST = Resources.GetString("SM_Start");
        private string STOPTEST = Resources.GetString("SM_Stop");

        private string CALSYSVOL = Resources.GetString("SM_SampleManagerCharacterization");
        private string CALSYSVOLLOG = Resources.GetString("SM_CharacterizeNeedleAndLoopVolumes");
        private string PASS = Resources.GetString("SM_Pass");
        private string FAIL = Resources.GetString("SM_Fail");

        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The remote sample manager used by Start, GetResults, GetStatusAndData, InstrumentAbort
        /// and the constructor's instrument name lookup.
        /// </summary>
        private IRemoteSM iRemoteSM = null;

		#endregion Designer Members
        /// <summary>
        /// This constructor leaves iRemoteSM null, so any test method called on an instance built
        /// this way throws.
        /// </summary>
        public SMSystemVolCal()
        {
            // A failure here is only logged, so the dialog can still be shown with whatever
            // controls were built before the exception.
            try
            {
                // Required for Windows Form Designer support
                InitializeComponent();
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }

        }

		#region Constructor
        /// <summary>
        /// If iRemote is null, reading AutosamplerName throws inside the try. The exception is
        /// logged, FunctionNameToLog and FunctionName are never assigned, and the controls handed
        /// over before that point stay set.
        /// </summary>
        public SMSystemVolCal(IRemoteSM iRemote)
		{
			try
			{
				// Required for Windows Form Designer support
				InitializeComponent();
                // This is set after InitializeComponent, which otherwise leaves Units as an empty
                // string.
                counterBarControl.Units = Resources.GetString("Units_Minutes");

                iRemoteSM = iRemote;

                // These assignments hand the dialog's controls to the base class, which drives
                // start/stop, the runtime counter and the results panel.
                StartStopButton = startStopButton;
                CloseButton = closeButton;
                FunctionStateLabel = functionState;
                RuntimeCounter = counterBarControl;
                BottomControl = resultsPanel;
                ResultsButton = resultsButton;
                InstrIdentifier = iRemoteSM.AutosamplerName;
                FunctionNameToLog = CALSYSVOLLOG;
                FunctionName = CALSYSVOL;
            }
		    catch (Exception e)
		    {
		        TraceLog.WriteException(e);
		    }
		}
        #endregion Constructor
		#region Windows UI Form Designer code
		private ConsolePanel resultsPanel;

		/// <summary>
		/// Creates every control and wraps the property setup in BeginInit/EndInit and
		/// SuspendLayout/ResumeLayout pairs, so each control settles only once. Text, size and
		/// position come from the form's resources through ApplyResources. The print button starts
		/// disabled, and closeButton is the form's CancelButton, so Escape acts like Close.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSystemVolCal));
            this.startStopButton = new ConsoleButton();
            this.closeButton = new ConsoleButton();
            this.counterBarControl = new Talrelor.Controls.CounterControl();
            this.label15 = new ConsoleLabel();
            this.resultsPanel = new ConsolePanel();
            this.consoleLabel13 = new ConsoleLabel();
            this.consoleLabel11 = new ConsoleLabel();
            this.consoleLabel1 = new ConsoleLabel();
            this.sysVolWithoutLoop = new ConsoleLabel();
            this.consoleLabel9 = new ConsoleLabel();
            this.sysVolWithLoop = new ConsoleLabel();
            this.consoleLabel2 = new ConsoleLabel();
            this.printButton = new ConsoleButton();
            this.consoleLabel8 = new ConsoleLabel();
            this.needleMeasVol = new ConsoleLabel();
            this.consoleLabel15 = new ConsoleLabel();
            this.needlePassed = new ConsoleLabel();
            this.loopPassed = new ConsoleLabel();
            this.consoleLabel17 = new ConsoleLabel();
            this.loopMeasVol = new ConsoleLabel();
            this.consoleLabel19 = new ConsoleLabel();
            this.consoleLabel12 = new ConsoleLabel();
            this.panel1 = new ConsolePanel();
            this.consoleLabel4 = new ConsoleLabel();
            this.needleConfigVol = new ConsoleLabel();
            this.consoleLabel5 = new ConsoleLabel();
            this.consoleLabel14 = new ConsoleLabel();
            this.loopConfigVol = new ConsoleLabel();
            this.consoleLabel16 = new ConsoleLabel();
            this.functionState = new ConsoleLabel();
            this.consoleLabel3 = new ConsoleLabel();
            this.syringeConfigVol = new ConsoleLabel();
            this.consoleLabel7 = new ConsoleLabel();
            this.consoleLabel10 = new ConsoleLabel();
            this.resultsButton = new ConsoleButton();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterBarControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).BeginInit();
            this.resultsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sysVolWithoutLoop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sysVolWithLoop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.needleMeasVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.needlePassed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loopPassed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loopMeasVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.needleConfigVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loopConfigVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.syringeConfigVol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // startStopButton
            // 
            this.startStopButton.BackColor = System.Drawing.Color.GreenYellow;
            this.startStopButton.ConsoleBackStyle = BackgroundStyleType.Flat;
            this.startStopButton.ConsoleFontStyle = FontStyleType.Command;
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
            this.closeButton.ConsoleBackStyle = BackgroundStyleType.Flat;
            this.closeButton.ConsoleFontStyle = FontStyleType.Command;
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
            // counterBarControl
            // 
            this.counterBarControl.AboveSetPointFillColor = System.Drawing.Color.Green;
            this.counterBarControl.AboveWarningPointFillColor = System.Drawing.Color.Green;
            this.counterBarControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.counterBarControl.BackFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.counterBarControl.BelowSetFillColor = System.Drawing.Color.Green;
            this.counterBarControl.ConsoleBackStyle = BackgroundStyleType.Etched;
            this.counterBarControl.ConsoleFontStyle = FontStyleType.Label;
            this.counterBarControl.CounterHeight = 20;
            this.counterBarControl.CounterY = 1;
            this.counterBarControl.DecimalPlaces = 1;
            this.counterBarControl.EnableThumbDragging = true;
            this.counterBarControl.EnableWarningPoint = false;
            this.counterBarControl.Exclusive = false;
            this.counterBarControl.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.counterBarControl.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.counterBarControl, "runtimeCounter");
            this.counterBarControl.Maximum = 100;
            this.counterBarControl.Minimum = 0;
            this.counterBarControl.Name = "runtimeCounter";
            this.counterBarControl.Offline = false;
            this.counterBarControl.SetPoint = 100;
            this.counterBarControl.ShowExtents = true;
            this.counterBarControl.ShowMaximum = true;
            this.counterBarControl.ShowSetPointLine = true;
            this.counterBarControl.ShowTickMarks = false;
            this.counterBarControl.ShowWarningPointLine = false;
            this.counterBarControl.TabIndex = 5;
            this.counterBarControl.Text = null;
            this.counterBarControl.Unbounded = true;
            this.counterBarControl.Units = "";
            this.counterBarControl.Value = 0;
            this.counterBarControl.WarningPoint = 90;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.label15.ConsoleBackStyle = BackgroundStyleType.Etched;
            this.label15.ConsoleFontStyle = FontStyleType.Instruct;
            this.label15.DecimalPlaces = -1;
            this.label15.Exclusive = false;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.SlateGray;
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.label15.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.label15.Offline = false;
            this.label15.TabIndex = 6;
            this.label15.WordWrap = false;
            // 
            // resultsPanel
            // 
            this.resultsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.resultsPanel.ConsoleBackStyle = BackgroundStyleType.LowerRight;
            this.resultsPanel.ConsoleFontStyle = FontStyleType.Data;
            this.resultsPanel.Controls.Add(this.consoleLabel13);
            this.resultsPanel.Controls.Add(this.consoleLabel11);
            this.resultsPanel.Controls.Add(this.consoleLabel1);
            this.resultsPanel.Controls.Add(this.sysVolWithoutLoop);
            this.resultsPanel.Controls.Add(this.consoleLabel9);
            this.resultsPanel.Controls.Add(this.sysVolWithLoop);
            this.resultsPanel.Controls.Add(this.consoleLabel2);
            this.resultsPanel.Controls.Add(this.printButton);
            this.resultsPanel.Controls.Add(this.consoleLabel8);
            this.resultsPanel.Controls.Add(this.needleMeasVol);
            this.resultsPanel.Controls.Add(this.consoleLabel15);
            this.resultsPanel.Controls.Add(this.needlePassed);
            this.resultsPanel.Controls.Add(this.loopPassed);
            this.resultsPanel.Controls.Add(this.consoleLabel17);
            this.resultsPanel.Controls.Add(this.loopMeasVol);
            this.resultsPanel.Controls.Add(this.consoleLabel19);
            this.resultsPanel.Controls.Add(this.consoleLabel12);
            this.resultsPanel.Exclusive = false;
            this.resultsPanel.Font = new System.Drawing.Font("Courier New", 12F);
            this.resultsPanel.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.resultsPanel, "resultsPanel");
            this.resultsPanel.Name = "resultsPanel";
            this.resultsPanel.Offline = false;
            this.resultsPanel.RoundedCorners = true;
            this.resultsPanel.TabIndex = 8;
            // 
            // consoleLabel13
            // 
            this.consoleLabel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel13.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel13.ConsoleFontStyle = FontStyleType.Fixed;
            this.consoleLabel13.DecimalPlaces = -1;
            this.consoleLabel13.Exclusive = false;
            this.consoleLabel13.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel13.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel13, "consoleLabel13");
            this.consoleLabel13.Name = "consoleLabel13";
            this.consoleLabel13.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel13.Offline = false;
            this.consoleLabel13.TabIndex = 16;
            this.consoleLabel13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel13.WordWrap = false;
            // 
            // consoleLabel11
            // 
            this.consoleLabel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel11.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel11.ConsoleFontStyle = FontStyleType.Fixed;
            this.consoleLabel11.DecimalPlaces = -1;
            this.consoleLabel11.Exclusive = false;
            this.consoleLabel11.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel11.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel11, "consoleLabel11");
            this.consoleLabel11.Name = "consoleLabel11";
            this.consoleLabel11.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel11.Offline = false;
            this.consoleLabel11.TabIndex = 15;
            this.consoleLabel11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel11.WordWrap = false;
            // 
            // consoleLabel1
            // 
            this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel1.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel1.ConsoleFontStyle = FontStyleType.Fixed;
            this.consoleLabel1.DecimalPlaces = -1;
            this.consoleLabel1.Exclusive = false;
            this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel1.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
            this.consoleLabel1.Name = "consoleLabel1";
            this.consoleLabel1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel1.Offline = false;
            this.consoleLabel1.TabIndex = 14;
            this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.consoleLabel1.WordWrap = false;
            // 
            // sysVolWithoutLoop
            // 
            this.sysVolWithoutLoop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.sysVolWithoutLoop.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.sysVolWithoutLoop.ConsoleFontStyle = FontStyleType.Command;
            this.sysVolWithoutLoop.DecimalPlaces = -1;
            this.sysVolWithoutLoop.Exclusive = false;
            this.sysVolWithoutLoop.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.sysVolWithoutLoop.ForeColor = System.Drawing.Color.Navy;
            this.sysVolWithoutLoop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.sysVolWithoutLoop, "sysVolWithoutLoop");
            this.sysVolWithoutLoop.Name = "sysVolWithoutLoop";
            this.sysVolWithoutLoop.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.sysVolWithoutLoop.Offline = false;
            this.sysVolWithoutLoop.TabIndex = 13;
            this.sysVolWithoutLoop.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.sysVolWithoutLoop.WordWrap = false;
            // 
            // consoleLabel9
            // 
            this.consoleLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel9.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel9.ConsoleFontStyle = FontStyleType.Fixed;
            this.consoleLabel9.DecimalPlaces = -1;
            this.consoleLabel9.Exclusive = false;
            this.consoleLabel9.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel9.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel9, "consoleLabel9");
            this.consoleLabel9.Name = "consoleLabel9";
            this.consoleLabel9.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel9.Offline = false;
            this.consoleLabel9.TabIndex = 11;
            this.consoleLabel9.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.consoleLabel9.WordWrap = false;
            // 
            // sysVolWithLoop
            // 
            this.sysVolWithLoop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.sysVolWithLoop.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.sysVolWithLoop.ConsoleFontStyle = FontStyleType.Command;
            this.sysVolWithLoop.DecimalPlaces = -1;
            this.sysVolWithLoop.Exclusive = false;
            this.sysVolWithLoop.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.sysVolWithLoop.ForeColor = System.Drawing.Color.Navy;
            this.sysVolWithLoop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.sysVolWithLoop, "sysVolWithLoop");
            this.sysVolWithLoop.Name = "sysVolWithLoop";
            this.sysVolWithLoop.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.sysVolWithLoop.Offline = false;
            this.sysVolWithLoop.TabIndex = 10;
            this.sysVolWithLoop.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.sysVolWithLoop.WordWrap = false;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel2.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel2.ConsoleFontStyle = FontStyleType.Heading;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.TabIndex = 0;
            this.consoleLabel2.WordWrap = false;
            // 
            // printButton
            // 
            this.printButton.BackColor = System.Drawing.Color.GreenYellow;
            this.printButton.ConsoleBackStyle = BackgroundStyleType.Flat;
            this.printButton.ConsoleFontStyle = FontStyleType.Command;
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
            this.printButton.Click += new System.EventHandler(printButton_Click);
            // 
            // consoleLabel8
            // 
            this.consoleLabel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel8.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel8.ConsoleFontStyle = FontStyleType.Fixed;
            this.consoleLabel8.DecimalPlaces = -1;
            this.consoleLabel8.Exclusive = false;
            this.consoleLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel8.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel8, "consoleLabel8");
            this.consoleLabel8.Name = "consoleLabel8";
            this.consoleLabel8.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel8.Offline = false;
            this.consoleLabel8.TabIndex = 8;
            this.consoleLabel8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel8.WordWrap = false;
            // 
            // needleMeasVol
            // 
            this.needleMeasVol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.needleMeasVol.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.needleMeasVol.ConsoleFontStyle = FontStyleType.Command;
            this.needleMeasVol.DecimalPlaces = -1;
            this.needleMeasVol.Exclusive = false;
            this.needleMeasVol.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.needleMeasVol.ForeColor = System.Drawing.Color.Navy;
            this.needleMeasVol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.needleMeasVol, "needleMeasVol");
            this.needleMeasVol.Name = "needleMeasVol";
            this.needleMeasVol.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.needleMeasVol.Offline = false;
            this.needleMeasVol.TabIndex = 8;
            this.needleMeasVol.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.needleMeasVol.WordWrap = false;
            // 
            // consoleLabel15
            // 
            this.consoleLabel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel15.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel15.ConsoleFontStyle = FontStyleType.Fixed;
            this.consoleLabel15.DecimalPlaces = -1;
            this.consoleLabel15.Exclusive = false;
            this.consoleLabel15.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel15.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel15, "consoleLabel15");
            this.consoleLabel15.Name = "consoleLabel15";
            this.consoleLabel15.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel15.Offline = false;
            this.consoleLabel15.TabIndex = 27;
            this.consoleLabel15.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.consoleLabel15.WordWrap = false;
            // 
            // needlePassed
            // 
            this.needlePassed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.needlePassed.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.needlePassed.ConsoleFontStyle = FontStyleType.Command;
            this.needlePassed.DecimalPlaces = -1;
            this.needlePassed.Exclusive = false;
            this.needlePassed.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.needlePassed.ForeColor = System.Drawing.Color.Navy;
            this.needlePassed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.needlePassed, "needlePassed");
            this.needlePassed.Name = "needlePassed";
            this.needlePassed.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.needlePassed.Offline = false;
            this.needlePassed.TabIndex = 25;
            this.needlePassed.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.needlePassed.WordWrap = false;
            // 
            // loopPassed
            // 
            this.loopPassed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.loopPassed.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.loopPassed.ConsoleFontStyle = FontStyleType.Command;
            this.loopPassed.DecimalPlaces = -1;
            this.loopPassed.Exclusive = false;
            this.loopPassed.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.loopPassed.ForeColor = System.Drawing.Color.Navy;
            this.loopPassed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.loopPassed, "loopPassed");
            this.loopPassed.Name = "loopPassed";
            this.loopPassed.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.loopPassed.Offline = false;
            this.loopPassed.TabIndex = 23;
            this.loopPassed.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.loopPassed.WordWrap = false;
            // 
            // consoleLabel17
            // 
            this.consoleLabel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel17.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel17.ConsoleFontStyle = FontStyleType.Instruct;
            this.consoleLabel17.DecimalPlaces = -1;
            this.consoleLabel17.Exclusive = false;
            this.consoleLabel17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel17.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel17, "consoleLabel17");
            this.consoleLabel17.Name = "consoleLabel17";
            this.consoleLabel17.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel17.Offline = false;
            this.consoleLabel17.TabIndex = 21;
            this.consoleLabel17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.consoleLabel17.WordWrap = false;
            // 
            // loopMeasVol
            // 
            this.loopMeasVol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.loopMeasVol.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.loopMeasVol.ConsoleFontStyle = FontStyleType.Command;
            this.loopMeasVol.DecimalPlaces = -1;
            this.loopMeasVol.Exclusive = false;
            this.loopMeasVol.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.loopMeasVol.ForeColor = System.Drawing.Color.Navy;
            this.loopMeasVol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.loopMeasVol, "loopMeasVol");
            this.loopMeasVol.Name = "loopMeasVol";
            this.loopMeasVol.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.loopMeasVol.Offline = false;
            this.loopMeasVol.TabIndex = 20;
            this.loopMeasVol.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.loopMeasVol.WordWrap = false;
            // 
            // consoleLabel19
            // 
            this.consoleLabel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel19.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel19.ConsoleFontStyle = FontStyleType.Fixed;
            this.consoleLabel19.DecimalPlaces = -1;
            this.consoleLabel19.Exclusive = false;
            this.consoleLabel19.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel19.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel19, "consoleLabel19");
            this.consoleLabel19.Name = "consoleLabel19";
            this.consoleLabel19.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel19.Offline = false;
            this.consoleLabel19.TabIndex = 11;
            this.consoleLabel19.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel19.WordWrap = false;
            // 
            // consoleLabel12
            // 
            this.consoleLabel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel12.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel12.ConsoleFontStyle = FontStyleType.Fixed;
            this.consoleLabel12.DecimalPlaces = -1;
            this.consoleLabel12.Exclusive = false;
            this.consoleLabel12.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel12.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel12, "consoleLabel12");
            this.consoleLabel12.Name = "consoleLabel12";
            this.consoleLabel12.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel12.Offline = false;
            this.consoleLabel12.TabIndex = 26;
            this.consoleLabel12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.consoleLabel12.WordWrap = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.panel1.ConsoleBackStyle = BackgroundStyleType.LowerRight;
            this.panel1.ConsoleFontStyle = FontStyleType.Default;
            this.panel1.Controls.Add(this.consoleLabel3);
            this.panel1.Controls.Add(this.syringeConfigVol);
            this.panel1.Controls.Add(this.consoleLabel7);
            this.panel1.Controls.Add(this.consoleLabel4);
            this.panel1.Controls.Add(this.needleConfigVol);
            this.panel1.Controls.Add(this.consoleLabel5);
            this.panel1.Controls.Add(this.consoleLabel14);
            this.panel1.Controls.Add(this.loopConfigVol);
            this.panel1.Controls.Add(this.consoleLabel16);
            this.panel1.Controls.Add(this.consoleLabel10);
            this.panel1.Exclusive = false;
            this.panel1.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.panel1.ForeColor = System.Drawing.Color.Navy;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Offline = false;
            this.panel1.RoundedCorners = true;
            this.panel1.TabIndex = 24;
            // 
            // consoleLabel4
            // 
            this.consoleLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel4.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel4.ConsoleFontStyle = FontStyleType.Instruct;
            this.consoleLabel4.DecimalPlaces = -1;
            this.consoleLabel4.Exclusive = false;
            this.consoleLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel4.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel4, "consoleLabel4");
            this.consoleLabel4.Name = "consoleLabel4";
            this.consoleLabel4.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel4.Offline = false;
            this.consoleLabel4.TabIndex = 8;
            this.consoleLabel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel4.WordWrap = false;
            // 
            // needleConfigVol
            // 
            this.needleConfigVol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.needleConfigVol.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.needleConfigVol.ConsoleFontStyle = FontStyleType.Command;
            this.needleConfigVol.DecimalPlaces = -1;
            this.needleConfigVol.Exclusive = false;
            this.needleConfigVol.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.needleConfigVol.ForeColor = System.Drawing.Color.Navy;
            this.needleConfigVol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.needleConfigVol, "needleConfigVol");
            this.needleConfigVol.Name = "needleConfigVol";
            this.needleConfigVol.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.needleConfigVol.Offline = false;
            this.needleConfigVol.TabIndex = 8;
            this.needleConfigVol.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.needleConfigVol.WordWrap = false;
            // 
            // consoleLabel5
            // 
            this.consoleLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel5.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel5.ConsoleFontStyle = FontStyleType.Demo;
            this.consoleLabel5.DecimalPlaces = -1;
            this.consoleLabel5.Exclusive = false;
            this.consoleLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel5.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel5, "consoleLabel5");
            this.consoleLabel5.Name = "consoleLabel5";
            this.consoleLabel5.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel5.Offline = false;
            this.consoleLabel5.TabIndex = 8;
            this.consoleLabel5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel5.WordWrap = false;
            // 
            // consoleLabel14
            // 
            this.consoleLabel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel14.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel14.ConsoleFontStyle = FontStyleType.Instruct;
            this.consoleLabel14.DecimalPlaces = -1;
            this.consoleLabel14.Exclusive = false;
            this.consoleLabel14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel14.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel14, "consoleLabel14");
            this.consoleLabel14.Name = "consoleLabel14";
            this.consoleLabel14.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel14.Offline = false;
            this.consoleLabel14.TabIndex = 16;
            this.consoleLabel14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel14.WordWrap = false;
            // 
            // loopConfigVol
            // 
            this.loopConfigVol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.loopConfigVol.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.loopConfigVol.ConsoleFontStyle = FontStyleType.Command;
            this.loopConfigVol.DecimalPlaces = -1;
            this.loopConfigVol.Exclusive = false;
            this.loopConfigVol.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.loopConfigVol.ForeColor = System.Drawing.Color.Navy;
            this.loopConfigVol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.loopConfigVol, "loopConfigVol");
            this.loopConfigVol.Name = "loopConfigVol";
            this.loopConfigVol.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.loopConfigVol.Offline = false;
            this.loopConfigVol.TabIndex = 19;
            this.loopConfigVol.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.loopConfigVol.WordWrap = false;
            // 
            // consoleLabel16
            // 
            this.consoleLabel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel16.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel16.ConsoleFontStyle = FontStyleType.Demo;
            this.consoleLabel16.DecimalPlaces = -1;
            this.consoleLabel16.Exclusive = false;
            this.consoleLabel16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel16.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel16, "consoleLabel16");
            this.consoleLabel16.Name = "consoleLabel16";
            this.consoleLabel16.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel16.Offline = false;
            this.consoleLabel16.TabIndex = 22;
            this.consoleLabel16.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel16.WordWrap = false;
            // 
            // functionState
            // 
            this.functionState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.functionState.ConsoleBackStyle = BackgroundStyleType.Etched;
            this.functionState.ConsoleFontStyle = FontStyleType.Event;
            this.functionState.DecimalPlaces = -1;
            this.functionState.Exclusive = false;
            this.functionState.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.functionState.ForeColor = System.Drawing.Color.Navy;
            this.functionState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.functionState, "functionState");
            this.functionState.Name = "functionState";
            this.functionState.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.functionState.Offline = false;
            this.functionState.TabIndex = 23;
            this.functionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.functionState.WordWrap = false;
            // 
            // consoleLabel3
            // 
            this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel3.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel3.ConsoleFontStyle = FontStyleType.Instruct;
            this.consoleLabel3.DecimalPlaces = -1;
            this.consoleLabel3.Exclusive = false;
            this.consoleLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel3.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
            this.consoleLabel3.Name = "consoleLabel3";
            this.consoleLabel3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel3.Offline = false;
            this.consoleLabel3.TabIndex = 27;
            this.consoleLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel3.WordWrap = false;
            // 
            // syringeConfigVol
            // 
            this.syringeConfigVol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.syringeConfigVol.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.syringeConfigVol.ConsoleFontStyle = FontStyleType.Command;
            this.syringeConfigVol.DecimalPlaces = -1;
            this.syringeConfigVol.Exclusive = false;
            this.syringeConfigVol.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.syringeConfigVol.ForeColor = System.Drawing.Color.Navy;
            this.syringeConfigVol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.syringeConfigVol, "syringeConfigVol");
            this.syringeConfigVol.Name = "syringeConfigVol";
            this.syringeConfigVol.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.syringeConfigVol.Offline = false;
            this.syringeConfigVol.TabIndex = 26;
            this.syringeConfigVol.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.syringeConfigVol.WordWrap = false;
            // 
            // consoleLabel7
            // 
            this.consoleLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel7.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel7.ConsoleFontStyle = FontStyleType.Demo;
            this.consoleLabel7.DecimalPlaces = -1;
            this.consoleLabel7.Exclusive = false;
            this.consoleLabel7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel7.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel7, "consoleLabel7");
            this.consoleLabel7.Name = "consoleLabel7";
            this.consoleLabel7.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel7.Offline = false;
            this.consoleLabel7.TabIndex = 28;
            this.consoleLabel7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel7.WordWrap = false;
            // 
            // consoleLabel10
            // 
            this.consoleLabel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel10.ConsoleBackStyle = BackgroundStyleType.Transparent;
            this.consoleLabel10.ConsoleFontStyle = FontStyleType.Heading;
            this.consoleLabel10.DecimalPlaces = -1;
            this.consoleLabel10.Exclusive = false;
            this.consoleLabel10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel10.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel10, "consoleLabel10");
            this.consoleLabel10.Name = "consoleLabel10";
            this.consoleLabel10.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.e32BitDecimal;
            this.consoleLabel10.Offline = false;
            this.consoleLabel10.TabIndex = 25;
            this.consoleLabel10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel10.WordWrap = false;
            // 
            // resultsButton
            // 
            this.resultsButton.BackColor = System.Drawing.Color.GreenYellow;
            this.resultsButton.ConsoleBackStyle = BackgroundStyleType.Flat;
            this.resultsButton.ConsoleFontStyle = FontStyleType.Command;
            this.resultsButton.Exclusive = false;
            this.resultsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.resultsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.resultsButton.ForeColor = System.Drawing.Color.Black;
            this.resultsButton.HasError = false;
            this.resultsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.resultsButton, "resultsButton");
            this.resultsButton.Name = "resultsButton";
            this.resultsButton.Offline = false;
            this.resultsButton.TabIndex = 25;
            this.resultsButton.ToolTip = "";
            this.resultsButton.UseVisualStyleBackColor = false;
            // 
            // SMSystemVolCal
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.resultsButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.functionState);
            this.Controls.Add(this.resultsPanel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.counterBarControl);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.startStopButton);
            this.Name = "SMSystemVolCal";
            this.Deactivate += new System.EventHandler(this.SMSystemVolCal_Deactivate);
            this.Activated += new System.EventHandler(this.SMSystemVolCal_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.counterBarControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).EndInit();
            this.resultsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sysVolWithoutLoop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sysVolWithLoop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.needleMeasVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.needlePassed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loopPassed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loopMeasVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.needleConfigVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loopConfigVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.syringeConfigVol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion Windows UI Form Designer code

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose and not from a
			// finalizer, while base.Dispose runs in both cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );

		}
		#endregion Dispose

        /// <summary>
        /// Only the measured values and pass/fail labels are cleared. The configured loop, needle
        /// and syringe sizes stay until the next first status.
        /// </summary>
        protected override void ClearResults()
        {
            // The result labels are set to empty strings, so they appear blank until
            // DisplayResults fills them again.
            sysVolWithLoop.Text = "";
            sysVolWithoutLoop.Text = "";
            needlePassed.Text = "";
            needleMeasVol.Text = "";
            loopPassed.Text = "";
            loopMeasVol.Text = "";
        }

        /// <summary>
        /// If the call to the sample manager throws, resultsXml is never assigned and the exception
        /// leaves this method.
        /// </summary>
        protected override void GetResults(out string resultsXml, out bool xmlResults)
        {
            // The results are always returned as XML, which is why the flag is set to true.
            iRemoteSM.GetSampleManagerCharacterizationResults(out resultsXml);
            xmlResults = true;
        }

        protected override bool Start()
        {
            // The print button stays disabled while a run is in progress, so results from a
            // previous run cannot be printed mid-test.
            printButton.Enabled = false;


            // This loops over all remote instruments, not only the one this dialog is bound to.
            foreach (IInstrumentBase Instr in Globals.Remote.RemoteInterfaces)
            {
                IPumpBase2 iPump2 = Instr as IPumpBase2;

                if (iPump2 != null)
                {
                    // StopFlow is called on each pump in turn. An exception from one pump leaves
                    // the remaining pumps running and the test unstarted.
                    iPump2.StopFlow();
                }
            }
            // Every pump must stop flowing before the characterization starts. Instruments that do
            // not implement IPumpBase2 are skipped. The method returns whatever the sample manager
            // reports for the start request.
            return iRemoteSM.SampleManagerCharacterization();
        }

        protected override void InstrumentAbort()
        {
            // An abort resets the whole autosampler rather than just stopping the test.
            iRemoteSM.ResetAutosampler();
        }

        /// <summary>
        /// The configured sizes come from the first status XML and are shown as raw text, in
        /// microlitres as the element names state.
        /// </summary>
        protected override void FirstStatus(System.Xml.XmlNode asRoot)
        {
            // The XmlNode indexer returns the first child element with that name, or null. If an
            // element is missing this throws a NullReferenceException, and the labels set before
            // it keep their new text.
            loopConfigVol.Text = asRoot["LoopSizeUl"].InnerText;
            needleConfigVol.Text = asRoot["NeedleSizeUl"].InnerText;
            syringeConfigVol.Text = asRoot["SampleSyrSizeUl"].InnerText;
        }

        protected override void DisplayResults(System.Xml.XmlNode resultsRoot)
        {
            // The raw XML is kept so the print handler can rebuild the text report later. The
            // print button is enabled only after this is assigned, so printing never sees an unset
            // value from this run.
            xmlResult = resultsRoot.OuterXml;
            // Both system volumes are copied exactly as the instrument wrote them, with no parsing
            // or units added.
            sysVolWithLoop.Text = resultsRoot["MeasuredSystemVolWithLoop"].InnerText;
            sysVolWithoutLoop.Text = resultsRoot["MeasuredSystemVolWithOutLoop"].InnerText;
            // The match is exact and case-sensitive, so any text other than "true" (such as "True"
            // or "1") shows as a fail. A missing element makes the indexer return null and throws.
            if (resultsRoot["PassLoop"].InnerText == "true")
                loopPassed.Text = PASS;
            else
                loopPassed.Text = FAIL;
            loopMeasVol.Text = resultsRoot["MeasuredLoopVolMicroL"].InnerText;
            if (resultsRoot["PassNeedle"].InnerText == "true")
                needlePassed.Text = PASS;
            else
                needlePassed.Text = FAIL;
            needleMeasVol.Text = resultsRoot["MeasuredNeedleVolMicroL"].InnerText;
            // This is enabled last, so if any element above is missing the exception skips this
            // line and the button stays disabled.
            printButton.Enabled = true;
        }

        protected override Queue GetStatusAndData()
        {
            // Each poll builds a fresh queue, so nothing carries over between calls.
            Queue statusAndData = new Queue();
            // The queue always holds exactly one item, the autosampler status XML.
            statusAndData.Enqueue(iRemoteSM.AutosamplerStatusXml);
            return statusAndData;
        }


        private void printButton_Click(object sender, EventArgs e)
        {
            // Print receives either the formatted report or, if the conversion failed, the raw
            // XML.
            string text = XmlToText(xmlResult);
            Print(text);
        }
        /// <summary>
        /// This is static, so a results XML string can be turned into report text without an open
        /// dialog.
        /// </summary>
        public static string XmlToText(string xmlIn)
        {
            XmlDocument xmlDoc;
            XmlNode root;
            StringBuilder sb;
            string ret;

            try
            {
                xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xmlIn);

                root = xmlDoc.DocumentElement;

                sb = new StringBuilder();
                // Each resource string used with AppendFormat must contain a {0} placeholder for
                // its value.
                sb.AppendFormat(Resources.GetString("SMTest_Results"), Resources.GetString("SM_CharacterizeNeedleAndLoopVolumes"));

                // The report order is fixed: heading, system volume with loop, system volume
                // without loop, then loop pass/fail and measured volume, then the same for the
                // needle.
                sb.AppendFormat(Resources.GetString("SMSysVolCal_MeasSysVolWithLoop"), root["MeasuredSystemVolWithLoop"].InnerText);
                sb.AppendFormat(Resources.GetString("SMSysVolCal_MeasSysVolWithoutLoop"), root["MeasuredSystemVolWithOutLoop"].InnerText);


                // These pieces are appended without separators of their own, so any spacing or
                // line breaks must come from the resource strings. The same SMSysVolCal_Test text
                // is used for both the loop and the needle.
                sb.Append(Resources.GetString("SMSysVolCal_Loop"));
                sb.Append(Resources.GetString("SMSysVolCal_Test"));
                // This is the same exact, case-sensitive "true" match as in DisplayResults, so the
                // printed report and the screen agree on pass or fail.
                if (root["PassLoop"].InnerText == "true")
                    sb.Append(Resources.GetString("SMTest_Passed"));
                else
                    sb.Append(Resources.GetString("SMTest_Failed"));

                sb.AppendFormat(Resources.GetString("SMSysVolCal_MeasVol"), root["MeasuredLoopVolMicroL"].InnerText);


                sb.Append(Resources.GetString("SMSysVolCal_Needle"));
                sb.Append(Resources.GetString("SMSysVolCal_Test"));
                if (root["PassNeedle"].InnerText == "true")
                    sb.Append(Resources.GetString("SMTest_Passed"));
                else
                    sb.Append(Resources.GetString("SMTest_Failed"));

                sb.AppendFormat(Resources.GetString("SMSysVolCal_MeasVol"), root["MeasuredNeedleVolMicroL"].InnerText);

                ret = sb.ToString();
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex, "Error in SMSysVolCal.XmlToText");
                // If parsing or formatting fails, the raw XML is printed instead, so Print always
                // gets some text. A null input also ends up here and returns null.
                ret = xmlIn;
            }                
            return ret;
        }

        protected override void OnDiagResultsAvailable()
        {
            // When results are not already on show, they are opened automatically as soon as they
            // become available.
            if (bShowResults == false)
                resultsButton_Click(this, new EventArgs());
        }


        #region F1help
        /// <summary>
        /// These hold the help file and keyword that were current before this dialog activated, so
        /// Deactivate can put them back.
        /// </summary>
        string filename, keyword;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;

        private void SMSystemVolCal_Activated(object sender, EventArgs e)
        {
            // The current help ID is saved before this dialog's own ID is set. Deactivate restores
            // it, so the order of these two calls matters.
            F1HelpFilter.GetHelpID(ref filename, ref keyword);
            // Points F1 help at this dialog's topic in the sample manager help file.
            F1HelpFilter.SetHelpID(this, SMGlobals.HelpFile, @"Preparing_the_Sample_Manager/characterizing_the_volume_for_the_sample_loop_and_needle.htm");
        }
        private void SMSystemVolCal_Deactivate(object sender, EventArgs e)
        {
            // If Deactivate fires before any Activated event, both fields are still null when they
            // are passed back.
            F1HelpFilter.SetPreviousHelpID(filename, keyword);
        }
        #endregion F1help
    }
}
