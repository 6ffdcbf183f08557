/*
 * Runs a static leak test on two wash syringes, one weak and one strong, through a remote
 * autosampler interface. It shows the measured values in an eight-row, four-column list and can
 * print them as a text report. The overrides link the base diagnostics dialog to the remote: Start
 * stops flow and starts the test, GetStatusAndData returns the autosampler status XML, and
 * GetResults fetches the results XML. DisplayResults fills both value columns, keeps that XML and
 * enables printing, while ClearResults blanks the columns. printButton_Click turns the kept XML
 * into a report through XmlToText. Activating the form swaps the F1 help target, and deactivating
 * it restores the previous one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Talrelor.Controls;

using Talrelor.DALLENOR;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Keeps this form out of the types that COM can see.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SMWashSyrStaticTest : DiagDialogBaseClass {

        /// <summary>
        /// Each member's value is the row index in resultList, so the order here must match the
        /// eight rows built in InitializeComponent. MaxResult is a count, not a row; ClearResults
        /// uses it as the loop bound.
        /// </summary>
        private enum ResultValue
        {
            Passed,
            TestPressure,
            CompressedVolume,
            DecompressedVolume,
            StartPressure,
            EndPressure,
            PressureChange,
            AveragePressureLeak,
            MaxResult
        }
        /// <summary>
        /// Chooses the value column in SetResultText: Weak writes to sub-item 1 and Strong to
        /// sub-item 2.
        /// </summary>
        private enum WashSyringe
        {
            Weak,
            Strong
        }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Because it is static, every instance shares it, and only the parameterless constructor
        /// assigns it.
        /// </summary>
        static private string helpFile = "";

        // for Help file
        private string filename,keyword;

        /// <summary>
        /// This button, the counter and the state label are handed to base-class properties in the
        /// remote constructor.
        /// </summary>
        private ConsoleButton startStopButton;
        private CounterControl runtimeCounter;

        private ConsoleLabel label15;
        private ConsoleButton closeButton;

        private ConsoleLabel consoleLabel2;
        private ConsoleLabel functionState;

        private ConsoleButton printButton;
        private ConsolePanel panel1;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Rows are indexed by ResultValue. The columns hold the label, the weak value, the strong
        /// value and the units, in that order, so both the row order and the column order are fixed
        /// contracts for the Set helpers.
        /// </summary>
        private ConsoleListView resultList;
        private System.Windows.Forms.ColumnHeader label;
        private System.Windows.Forms.ColumnHeader weakValue;
        private System.Windows.Forms.ColumnHeader strongValue;
        private System.Windows.Forms.ColumnHeader units;
        private ConsoleLabel consoleLabel11;
        /// <summary>
        /// Becomes BottomControl in the remote constructor. It holds resultList, printButton and
        /// the three small labels.
        /// </summary>
        private ConsolePanel resultsPanel;
        private ConsoleButton resultsButton;
        private ConsoleLabel consoleLabel21;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;

        /// <summary>
        /// Outer XML of the last results shown. It is null until DisplayResults runs, and
        /// printButton starts disabled in the designer, so printing can't reach it before then.
        /// </summary>
        private string xmlResult;

        #region strings
        /// <summary>
        /// These are field initializers, so the lookups run once per instance, before either
        /// constructor body and before InitializeComponent.
        /// </summary>
        string STATWASHSYR = Resources.GetString("SM_StaticWashSyrTest");

        /// <summary>
        /// YES and NO fill the Passed row only, picked by whether the finished element reads
        /// exactly "true".
        /// </summary>
        string YES = Resources.GetString("Yes");
        string NO = Resources.GetString("No");
        #endregion strings
        
        private IdentityInfo identityInfo = Identity.Info();
        /// <summary>
        /// Null by default. Only the constructor that takes an IRemoteSM assigns it.
        /// </summary>
        private Talrelor.DALLENOR.Remote.IRemoteSM iRemoteSM = null;

        /// <summary>
        /// This constructor sets no remote, and every override dereferences iRemoteSM.
        /// </summary>
        public SMWashSyrStaticTest()
        {
            // A failure in InitializeComponent is logged instead of thrown, so the caller still
            // gets a form object.
            try
            {
                InitializeComponent();

                // Copies the help file path into the shared static field.
                helpFile = SMGlobals.HelpFile;
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }
        }
        /// <summary>
        /// Fills in the fixed row labels and units, then hands the controls to the base dialog,
        /// which runs the start/stop, counter and results flow.
        /// </summary>
        public SMWashSyrStaticTest(Talrelor.DALLENOR.Remote.IRemoteSM iRemote)
        {
            try
            {
                // Must run first, because the SetResultLabel and SetUnitsText calls below index
                // rows and sub-items that InitializeComponent creates.
                InitializeComponent();

                // The runtime counter is labelled in minutes. Its designer settings give one
                // decimal place and no upper bound.
                runtimeCounter.Units = Resources.GetString("Units_Minutes");

                // Stored before anything below reads it, including the InstrIdentifier lookup at
                // the end of this block.
                iRemoteSM = iRemote;

                // Each call writes sub-item 0 of the row whose index equals the enum value. For
                // example, TestPressure is 1, so its label lands in the second row.
                SetResultLabel(ResultValue.Passed, Resources.GetString("ResultLabel_Passed"));
                SetResultLabel(ResultValue.TestPressure, Resources.GetString("ResultLabel_TestPressure"));
                SetResultLabel(ResultValue.CompressedVolume, Resources.GetString("ResultLabel_CompressedVolume"));
                SetResultLabel(ResultValue.DecompressedVolume, Resources.GetString("ResultLabel_DecompressedVolume"));
                SetResultLabel(ResultValue.StartPressure, Resources.GetString("ResultLabel_StartPressure"));
                SetResultLabel(ResultValue.EndPressure, Resources.GetString("ResultLabel_EndPressure"));
                SetResultLabel(ResultValue.PressureChange, Resources.GetString("ResultLabel_PressureChange"));
                SetResultLabel(ResultValue.AveragePressureLeak, Resources.GetString("ResultLabel_AveragePressureLeak"));

                // The unit text is read once here, so it reflects Globals.PressureUnits as it
                // stands when the form is built.
                SetUnitsText(ResultValue.TestPressure, Globals.PressureUnits);
                SetUnitsText(ResultValue.CompressedVolume, Resources.GetString("ResultUnits_uL"));
                SetUnitsText(ResultValue.DecompressedVolume, Resources.GetString("ResultUnits_uL"));
                SetUnitsText(ResultValue.StartPressure, Globals.PressureUnits);
                SetUnitsText(ResultValue.EndPressure, Globals.PressureUnits);
                SetUnitsText(ResultValue.PressureChange, Globals.PressureUnits);
                // The leak rate unit is pressure per second, so the per-second suffix is added to
                // the current pressure unit.
                SetUnitsText(ResultValue.AveragePressureLeak, Globals.PressureUnits + Resources.GetString("SM_PerSecond"));

                // Passes the designer-built controls to the base dialog's properties, so the base
                // class works with these instances.
                StartStopButton = this.startStopButton;
                CloseButton = this.closeButton;
                FunctionStateLabel = this.functionState;
                RuntimeCounter = this.runtimeCounter;

                // The results panel is passed as BottomControl, and resultsButton is passed as the
                // button that shows it.
                BottomControl = this.resultsPanel;
                ResultsButton = this.resultsButton;

                // The name for the log comes from the leak-test resource key, while the displayed
                // FunctionName uses the STATWASHSYR string.
                FunctionNameToLog = Resources.GetString("SM_WashSyrStaticLeakTest");

                FunctionName = STATWASHSYR;

                // This dereferences iRemoteSM, so a null remote throws here. The catch then
                // logs it, leaving the instrument id unset.
                InstrIdentifier = iRemoteSM.AutosamplerName;
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Exceptions raised during disposal are swallowed, so closing the form never throws.
            try {
                // Owned components are freed only on an explicit dispose. Finalizer-driven calls
                // skip straight to the base class.
                if( disposing ) {
                    if(components != null)
                        components.Dispose();
                }
                // The base dispose sits inside the same try, so its exceptions are swallowed too.
                base.Dispose( disposing );
            }
            catch (Exception) {
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMWashSyrStaticTest));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
            this.startStopButton = new Talrelor.DALLENOR.ConsoleButton();
            this.closeButton = new Talrelor.DALLENOR.ConsoleButton();
            this.runtimeCounter = new Talrelor.Controls.CounterControl();
            this.label15 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel2 = new Talrelor.DALLENOR.ConsoleLabel();
            this.functionState = new Talrelor.DALLENOR.ConsoleLabel();
            this.printButton = new Talrelor.DALLENOR.ConsoleButton();
            this.panel1 = new Talrelor.DALLENOR.ConsolePanel();
            this.resultsButton = new Talrelor.DALLENOR.ConsoleButton();
            this.resultList = new Talrelor.DALLENOR.ConsoleListView();
            this.label = new System.Windows.Forms.ColumnHeader();
            this.weakValue = new System.Windows.Forms.ColumnHeader();
            this.strongValue = new System.Windows.Forms.ColumnHeader();
            this.units = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.consoleLabel11 = new Talrelor.DALLENOR.ConsoleLabel();
            this.resultsPanel = new Talrelor.DALLENOR.ConsolePanel();
            this.consoleLabel21 = new Talrelor.DALLENOR.ConsoleLabel();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).BeginInit();
            this.resultsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // startStopButton
            // 
            this.startStopButton.BackColor = System.Drawing.Color.GreenYellow;
            this.startStopButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Undefined;
            this.startStopButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.OfflineableValue;
            this.startStopButton.Exclusive = false;
            this.startStopButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.startStopButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.startStopButton.ForeColor = System.Drawing.Color.Black;
            this.startStopButton.HasError = false;
            this.startStopButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.startStopButton, "startStopButton");
            this.startStopButton.Name = "startStopButton";
            this.startStopButton.Offline = false;
            this.startStopButton.TabIndex = 3;
            this.startStopButton.ToolTip = "";
            this.startStopButton.UseVisualStyleBackColor = false;
            // 
            // closeButton
            // 
            this.closeButton.BackColor = System.Drawing.Color.GreenYellow;
            this.closeButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Undefined;
            this.closeButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.OfflineableValue;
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
            this.closeButton.TabIndex = 5;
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
            this.runtimeCounter.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StatusError;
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
            this.label15.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.PlotData;
            this.label15.DecimalPlaces = -1;
            this.label15.Exclusive = false;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.SlateGray;
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.label15.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Default;
            this.label15.Offline = false;
            this.label15.TabIndex = 1;
            this.label15.WordWrap = false;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SmallText;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Default;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.TabIndex = 0;
            this.consoleLabel2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.consoleLabel2.WordWrap = false;
            // 
            // functionState
            // 
            this.functionState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.functionState.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.functionState.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Bold;
            this.functionState.DecimalPlaces = -1;
            this.functionState.Exclusive = false;
            this.functionState.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.functionState.ForeColor = System.Drawing.Color.Navy;
            this.functionState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.functionState, "functionState");
            this.functionState.Name = "functionState";
            this.functionState.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Default;
            this.functionState.Offline = false;
            this.functionState.TabIndex = 0;
            this.functionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.functionState.WordWrap = false;
            // 
            // printButton
            // 
            this.printButton.BackColor = System.Drawing.Color.GreenYellow;
            this.printButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Undefined;
            this.printButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.OfflineableValue;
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
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.panel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.panel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Value;
            this.panel1.Controls.Add(this.closeButton);
            this.panel1.Controls.Add(this.runtimeCounter);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.functionState);
            this.panel1.Controls.Add(this.startStopButton);
            this.panel1.Controls.Add(this.resultsButton);
            this.panel1.Exclusive = false;
            this.panel1.Font = new System.Drawing.Font("Courier New", 12F);
            this.panel1.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Offline = false;
            this.panel1.RoundedCorners = true;
            this.panel1.TabIndex = 0;
            // 
            // resultsButton
            // 
            this.resultsButton.BackColor = System.Drawing.Color.GreenYellow;
            this.resultsButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Undefined;
            this.resultsButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.OfflineableValue;
            this.resultsButton.Exclusive = false;
            this.resultsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.resultsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.resultsButton.ForeColor = System.Drawing.Color.Black;
            this.resultsButton.HasError = false;
            this.resultsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.resultsButton, "resultsButton");
            this.resultsButton.Name = "resultsButton";
            this.resultsButton.Offline = false;
            this.resultsButton.TabIndex = 4;
            this.resultsButton.ToolTip = "";
            this.resultsButton.UseVisualStyleBackColor = false;
            // 
            // resultList
            // 
            this.resultList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.resultList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.resultList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.label,
            this.weakValue,
            this.strongValue,
            this.units});
            this.resultList.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
            this.resultList.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Empty;
            this.resultList.Exclusive = false;
            this.resultList.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.resultList.ForeColor = System.Drawing.Color.Navy;
            this.resultList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            listViewItem1.UseItemStyleForSubItems = false;
            listViewItem2.UseItemStyleForSubItems = false;
            listViewItem3.UseItemStyleForSubItems = false;
            listViewItem4.UseItemStyleForSubItems = false;
            listViewItem5.UseItemStyleForSubItems = false;
            listViewItem6.UseItemStyleForSubItems = false;
            listViewItem7.UseItemStyleForSubItems = false;
            listViewItem8.UseItemStyleForSubItems = false;
            this.resultList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8});
            resources.ApplyResources(this.resultList, "resultList");
            this.resultList.Name = "resultList";
            this.resultList.Offline = false;
            this.resultList.SmallImageList = this.imageList1;
            this.resultList.TabIndex = 26;
            this.resultList.ToolTip = "";
            this.resultList.UseCompatibleStateImageBehavior = false;
            this.resultList.View = System.Windows.Forms.View.Details;
            // 
            // label
            // 
            this.label.Text = "";
            this.label.Width = 150;
            // 
            // weakValue
            // 
            this.weakValue.Text = "";
            this.weakValue.Width = 90;
            // 
            // strongValue
            // 
            this.strongValue.Text = "";
            this.strongValue.Width = 90;
            // 
            // units
            // 
            this.units.Text = "";
            this.units.Width = 64;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 18);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // consoleLabel11
            // 
            this.consoleLabel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel11.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
            this.consoleLabel11.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SmallText;
            this.consoleLabel11.DecimalPlaces = -1;
            this.consoleLabel11.Exclusive = false;
            this.consoleLabel11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel11.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel11, "consoleLabel11");
            this.consoleLabel11.Name = "consoleLabel11";
            this.consoleLabel11.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Default;
            this.consoleLabel11.Offline = false;
            this.consoleLabel11.TabIndex = 27;
            this.consoleLabel11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.consoleLabel11.WordWrap = false;
            // 
            // resultsPanel
            // 
            this.resultsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.resultsPanel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
            this.resultsPanel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Value;
            this.resultsPanel.Controls.Add(this.consoleLabel21);
            this.resultsPanel.Controls.Add(this.consoleLabel11);
            this.resultsPanel.Controls.Add(this.consoleLabel2);
            this.resultsPanel.Controls.Add(this.resultList);
            this.resultsPanel.Controls.Add(this.printButton);
            this.resultsPanel.Exclusive = false;
            this.resultsPanel.Font = new System.Drawing.Font("Courier New", 12F);
            this.resultsPanel.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.resultsPanel, "resultsPanel");
            this.resultsPanel.Name = "resultsPanel";
            this.resultsPanel.Offline = false;
            this.resultsPanel.RoundedCorners = true;
            this.resultsPanel.TabIndex = 29;
            // 
            // consoleLabel21
            // 
            this.consoleLabel21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel21.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Opaque;
            this.consoleLabel21.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SmallText;
            this.consoleLabel21.DecimalPlaces = -1;
            this.consoleLabel21.Exclusive = false;
            this.consoleLabel21.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel21.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel21, "consoleLabel21");
            this.consoleLabel21.Name = "consoleLabel21";
            this.consoleLabel21.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Default;
            this.consoleLabel21.Offline = false;
            this.consoleLabel21.TabIndex = 28;
            this.consoleLabel21.WordWrap = false;
            // 
            // SMWashSyrStaticTest
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.resultsPanel);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SMWashSyrStaticTest";
            this.Deactivate += new System.EventHandler(this.SMWashSyrStaticTest_Deactivated);
            this.Activated += new System.EventHandler(this.SMWashSyrStaticTest_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.startStopButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.functionState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.resultsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).EndInit();
            this.resultsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        protected override void ClearResults()
        {
            // Loops over every row up to MaxResult and blanks both syringe columns, leaving the
            // labels and units alone, so a new run never shows values left over from an earlier
            // one.
            for (int resultItem = 0; resultItem < (int)ResultValue.MaxResult; resultItem++)
            {
                // Writing empty strings keeps the sub-items in place, so later SetResultText calls
                // still find columns 1 and 2.
                SetResultText((ResultValue)resultItem, WashSyringe.Weak, "");
                SetResultText((ResultValue)resultItem, WashSyringe.Strong, "");
            }
        }
        /// <summary>
        /// The remote fills resultsXml. xmlResults is always set to true, which marks the output as
        /// XML.
        /// </summary>
        protected override void GetResults(out string resultsXml, out bool xmlResults)
        {
            iRemoteSM.GetStaticTestWashSyrResults(out resultsXml);
            xmlResults = true;
        }
        protected override bool Start()
        {
            // Disabled again at each start so that a report from the previous run can't be printed
            // while the new run is in progress.
            printButton.Enabled = false;

            // Flow is stopped first, before the autosampler starts the wash syringe test.
            Globals.StopFlow_click(null, null);
            // Returns whatever success flag the remote reports for starting the test.
            return iRemoteSM.StaticTestWashSyr();
        }
        protected override void InstrumentAbort()
        {
            // An abort resets the whole autosampler through the remote.
            iRemoteSM.ResetAutosampler();
        }

        private void SetResultLabel(ResultValue r, string text)
        {
            // Indexes the row by the enum value. A ResultValue without a matching row, MaxResult
            // included, throws ArgumentOutOfRangeException.
            resultList.Items[(int)r].SubItems[0].Text = text;
        }
        private void SetResultText(ResultValue r, WashSyringe s, string text)
        {
            // Column 0 holds the row label and column 3 the units, so the weak syringe writes to
            // sub-item 1 and the strong one to sub-item 2.
            int item = s == WashSyringe.Weak ? 1 : 2;
            resultList.Items[(int)r].SubItems[item].Text = text;
        }
        private void SetUnitsText(ResultValue r, string text)
        {
            // Column 3 is the units column. The Passed row never gets a units text because its
            // value is a yes/no answer.
            resultList.Items[(int)r].SubItems[3].Text = text;
        }
        protected override void DisplayResults(XmlNode resultsRoot)
        {

            // Keeps the raw XML so Print can rebuild the report later. DisplayResults has to run
            // before printing, and it only enables printButton at its end.
            xmlResult = resultsRoot.OuterXml;
            
            // Weak Syringe info
            if (resultsRoot["WeakSyrFinished"].InnerText == "true")
                SetResultText(ResultValue.Passed, WashSyringe.Weak, YES);
            else
                SetResultText(ResultValue.Passed, WashSyringe.Weak, NO);

            // Pressures go through LocalizePressure so they match the units set in the
            // constructor. Volumes are shown as sent, since their unit is always uL.
            SetResultText(ResultValue.TestPressure, WashSyringe.Weak, Globals.LocalizePressure(resultsRoot["WeakTestPressPsi"].InnerText));
            // Volume text is copied unchanged. For example, WeakCompressVolUl goes to row 2
            // (CompressedVolume), sub-item 1.
            SetResultText(ResultValue.CompressedVolume, WashSyringe.Weak, resultsRoot["WeakCompressVolUl"].InnerText);
            SetResultText(ResultValue.DecompressedVolume, WashSyringe.Weak, resultsRoot["WeakDecompressVolUl"].InnerText);
            SetResultText(ResultValue.StartPressure, WashSyringe.Weak, Globals.LocalizePressure(resultsRoot["WeakStartPressPsi"].InnerText));
            SetResultText(ResultValue.EndPressure, WashSyringe.Weak, Globals.LocalizePressure(resultsRoot["WeakEndPressPsi"].InnerText));
            SetResultText(ResultValue.PressureChange, WashSyringe.Weak, Globals.LocalizePressure(resultsRoot["WeakDeltaPressPsi"].InnerText));
            SetResultText(ResultValue.AveragePressureLeak, WashSyringe.Weak, Globals.LocalizePressure(resultsRoot["WeakAvrLeakRatePsiSec"].InnerText));

            // Strong Syringe info
            if (resultsRoot["StrongSyrFinished"].InnerText == "true")
                SetResultText(ResultValue.Passed, WashSyringe.Strong, YES);
            else
                SetResultText(ResultValue.Passed, WashSyringe.Strong, NO);

            // The strong syringe reads the same fields with the Strong prefix and writes them to
            // sub-item 2 of the same rows.
            SetResultText(ResultValue.TestPressure, WashSyringe.Strong, Globals.LocalizePressure(resultsRoot["StrongTestPressPsi"].InnerText));
            SetResultText(ResultValue.CompressedVolume, WashSyringe.Strong, resultsRoot["StrongCompressVolUl"].InnerText);
            SetResultText(ResultValue.DecompressedVolume, WashSyringe.Strong, resultsRoot["StrongDecompressVolUl"].InnerText);
            SetResultText(ResultValue.StartPressure, WashSyringe.Strong, Globals.LocalizePressure(resultsRoot["StrongStartPressPsi"].InnerText));
            SetResultText(ResultValue.EndPressure, WashSyringe.Strong, Globals.LocalizePressure(resultsRoot["StrongEndPressPsi"].InnerText));
            SetResultText(ResultValue.PressureChange, WashSyringe.Strong, Globals.LocalizePressure(resultsRoot["StrongDeltaPressPsi"].InnerText));
            SetResultText(ResultValue.AveragePressureLeak, WashSyringe.Strong, Globals.LocalizePressure(resultsRoot["StrongAvrLeakRatePsiSec"].InnerText));

            // Enabled only after every field is filled. If any element is missing, the indexer
            // returns null and InnerText throws, so printing stays disabled.
            printButton.Enabled = true;
        }
        /// <summary>
        /// The base class polls this queue for status. Only the autosampler status XML is needed
        /// here.
        /// </summary>
        protected override Queue GetStatusAndData()
        {
            // A new queue is built on each call, holding just one entry.
            Queue ql = new Queue();
            // The status XML is read from the remote at the moment of the call.
            ql.Enqueue(iRemoteSM.AutosamplerStatusXml);
            return ql;
        }
        protected override void OnDiagResultsAvailable()
        {
            // Opens the results panel automatically when results arrive, unless it is already
            // showing.
            if (!bShowResults)
                resultsButton_Click(this, new EventArgs());
        }
        private void printButton_Click(object sender, EventArgs e)
        {
            // If XmlToText fails, it hands back its input, so the printed text is then the raw XML
            // string.
            string txt = XmlToText(xmlResult);
            Print(txt);
        }
        /// <summary>
        /// Builds the printable report from the results XML. On any failure, such as a malformed
        /// document or a missing element, it logs the error and returns the input unchanged, so the
        /// caller always gets a string.
        /// </summary>
        public static string XmlToText(string xmlIn)
        {
            try
            {
                XmlDocument xdoc = new XmlDocument();
                // Malformed XML throws here and goes to the catch below, so no partial report is
                // built.
                xdoc.LoadXml(xmlIn);
                // Fields are looked up by name through the XmlNode indexer, which finds child
                // elements only. Each value must therefore be a direct child of the root element.
                XmlNode data = xdoc.DocumentElement;

                StringBuilder sb = new StringBuilder();
                // Read once, so every pressure line in the report uses the same unit text.
                string pressUnits = Globals.PressureUnits;

                // Start to build the Results Page
                sb.AppendFormat(Resources.GetString("SMTest_Results"), Resources.GetString("SM_WashSyrStaticLeakTest"));

                // Weak Washer Syringe
                sb.Append(Resources.GetString("SM_WeakWashSyringeResults"));
                // The test caption comes first, followed directly by the passed or failed text.
                sb.Append(Resources.GetString("SMWashSyrTest_Test"));
                // Only the exact text "true" counts as passed. Any other value, differences in
                // case included, prints as failed.
                if (data["WeakSyrFinished"].InnerText == "true")
                    sb.Append(Resources.GetString("SMTest_Passed"));
                else
                    sb.Append(Resources.GetString("SMTest_Failed"));

                // The format strings take the localized value as {0} and the pressure unit as {1}.
                // The volume formats take only {0}.
                sb.AppendFormat(Resources.GetString("SM_TestPressure"), Globals.LocalizePressure(data["WeakTestPressPsi"].InnerText), pressUnits);
                sb.AppendFormat(Resources.GetString("SM_CompressedVolume"), data["WeakCompressVolUl"].InnerText);
                sb.AppendFormat(Resources.GetString("SM_DecompressedVolume"), data["WeakDecompressVolUl"].InnerText);
                sb.AppendFormat(Resources.GetString("SM_StartPressure"), Globals.LocalizePressure(data["WeakStartPressPsi"].InnerText), pressUnits);
                sb.AppendFormat(Resources.GetString("SM_EndPressure"), Globals.LocalizePressure(data["WeakEndPressPsi"].InnerText), pressUnits);
                // This uses the wash-syringe-specific format keys, unlike the shared SM_ keys used
                // for test, start and end pressure.
                sb.AppendFormat(Resources.GetString("SMWashSyrStaticTest_PressureChanged"), Globals.LocalizePressure(data["WeakDeltaPressPsi"].InnerText), pressUnits);
                sb.AppendFormat(Resources.GetString("SMWashSyrStaticTest_AveragePressureLeak"), Globals.LocalizePressure(data["WeakAvrLeakRatePsiSec"].InnerText), pressUnits);

                // Strong Washer Syringe
                sb.Append(Resources.GetString("SM_StrongWashSyringeResults"));
                sb.Append(Resources.GetString("SMWashSyrTest_Test"));
                // The strong section repeats the weak one with the same format strings and the
                // Strong-prefixed elements.
                if (data["StrongSyrFinished"].InnerText == "true")
                    sb.Append(Resources.GetString("SMTest_Passed"));
                else
                    sb.Append(Resources.GetString("SMTest_Failed"));

                sb.AppendFormat(Resources.GetString("SM_TestPressure"), Globals.LocalizePressure(data["StrongTestPressPsi"].InnerText), pressUnits);
                sb.AppendFormat(Resources.GetString("SM_CompressedVolume"), data["StrongCompressVolUl"].InnerText);
                sb.AppendFormat(Resources.GetString("SM_DecompressedVolume"), data["StrongDecompressVolUl"].InnerText);
                sb.AppendFormat(Resources.GetString("SM_StartPressure"), Globals.LocalizePressure(data["StrongStartPressPsi"].InnerText), pressUnits);
                sb.AppendFormat(Resources.GetString("SM_EndPressure"), Globals.LocalizePressure(data["StrongEndPressPsi"].InnerText), pressUnits);
                sb.AppendFormat(Resources.GetString("SMWashSyrStaticTest_PressureChanged"), Globals.LocalizePressure(data["StrongDeltaPressPsi"].InnerText), pressUnits);
                sb.AppendFormat(Resources.GetString("SMWashSyrStaticTest_AveragePressureLeak"), Globals.LocalizePressure(data["StrongAvrLeakRatePsiSec"].InnerText), pressUnits);

                // Returned only when every element was found and every format call succeeded.
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // The log entry names this method so the failure can be traced in the log.
                TraceLog.WriteException(ex, "Error in SMWashSyrStaticTest.XmlToText");
            }
            // Reached only after the catch has run, because the try returns on success.
            return xmlIn;
        }
        // for Help file
        private void SMWashSyrStaticTest_Activated(object sender, System.EventArgs e)
        {
            // Saves the help target that was active before this form, so it can be restored when
            // the form is deactivated.
            F1HelpFilter.GetHelpID(ref filename, ref keyword);
            // Points this form's F1 help at the leak-test topic in the sample manager help file.
            F1HelpFilter.SetHelpID((System.Windows.Forms.Form)this, SMGlobals.HelpFile, "/Maintaining_the_Sample_Manager_and_Organizer/Testing_the_sample_manager_for_leaks.htm");
        }

        /// <summary>
        /// Wired to the form's Deactivate event in InitializeComponent and paired with the
        /// Activated handler above.
        /// </summary>
        private void SMWashSyrStaticTest_Deactivated(object sender, System.EventArgs e)
        {
            // Puts back the help ID that was saved when the form was activated.
            F1HelpFilter.SetPreviousHelpID(filename, keyword);
        }
    }
}
