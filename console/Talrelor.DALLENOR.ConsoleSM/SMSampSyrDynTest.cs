/*
 * Runs the instrument's dynamic pressure and vacuum leak test from a Windows Forms dialog, then
 * shows and prints the results. The class overrides DiagDialogBaseClass hooks. Start stops flow
 * and starts the remote test, and GetStatusAndData and GetResults read status and results XML from
 * IRemoteSM. DisplayResults fills the labels from that XML, saves it in xmlResult and only then
 * enables the print button. The print handler turns that saved XML into a text report with the
 * static XmlToText. DisplayResults and XmlToText read the same eight child elements with the same
 * pass rule, so the screen and the printed report match.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Text;
using System.Runtime.InteropServices;

using Talrelor.DALLENOR.Remote;
using Talrelor.DALLENOR.LogUtils;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Keeps the class out of COM type export, so it is used only from .NET code.
    /// </summary>
    [ComVisible(false)]
    public class SMSampSyrDynTest : DiagDialogBaseClass
    {
        const int width = 504;

        /// <summary>
        /// This is a field initializer, so the text is looked up before either constructor body
        /// runs. The second constructor hands it to the base class as the displayed function name.
        /// </summary>
        string DYNSAMPSYR = Resources.GetString("SMSampSyrDynPressureTest");
        
        private Button startStopButton;
        private Talrelor.Controls.CounterControl runtimeCounter;
        private Talrelor.DALLENOR.ConsoleLabel label15;
        private Button closeButton;
        private Talrelor.DALLENOR.ConsolePanel resultsPanel;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel2;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel9;
        private Talrelor.DALLENOR.ConsoleLabel functionState;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel5;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel17;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel18;
        /// <summary>
        /// consoleLabel100 to consoleLabel105 hold the six numeric results that DisplayResults
        /// fills. consoleLabel99 and consoleLabel106 hold the YES or NO pass flags.
        /// </summary>
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel101;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel100;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel103;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel102;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel105;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel104;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel1;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel4;
        private Talrelor.DALLENOR.ConsoleLabel vacLeakRateLevel;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel8;
        /// <summary>
        /// leakRateLevel and vacLeakRateLevel show the comparison wording placed before each leak
        /// rate, not a number.
        /// </summary>
        private Talrelor.DALLENOR.ConsoleLabel leakRateLevel;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel99;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel3;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel6;
        private Button printButton;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel106;
        /// <summary>
        /// The designer gives these four units labels resource text, and the second constructor
        /// then replaces it with Globals.PressureUnits.
        /// </summary>
        private Talrelor.DALLENOR.ConsoleLabel testPressureUnits;
        private Talrelor.DALLENOR.ConsoleLabel maxPressureUnits;
        private Talrelor.DALLENOR.ConsoleLabel vaccumTestPressureUnits;
        private Talrelor.DALLENOR.ConsoleLabel vaccuumMinPressureUnits;
        private Panel panel1;
        private Button resultsButton;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel7;
        private Talrelor.DALLENOR.ConsoleLabel consoleLabel10;
        
        private Microsoft.Samples.LocalizationFilter localizationFilter1;

        private System.ComponentModel.Container components = null;
        
        /// <summary>
        /// Stays null in the designer constructor. Every instrument call here (start, reset, status
        /// and results) goes through this field.
        /// </summary>
        private IRemoteSM iRemoteSM = null;
        
        /// <summary>
        /// YES and NO are the only texts DisplayResults puts in the two pass-flag labels.
        /// </summary>
        string YES = Resources.GetString("Yes");
        string NO = Resources.GetString("No");

        /// <summary>
        /// Designer-only constructor. It leaves iRemoteSM null, so the test methods cannot run from
        /// a dialog built this way.
        /// </summary>
        public SMSampSyrDynTest()
        {
            try
            {
                // Required for Windows Form Designer support
                InitializeComponent();
            }
            catch (System.Exception exc)
            {
                // The exception is logged and not rethrown, so the caller still gets a dialog,
                // possibly with only part of its controls built.
                TraceLog.WriteException(exc);
            }
        }

        /// <summary>
        /// Wires this dialog's controls into the base class, so the shared start, stop, run-time
        /// and results handling works on them. A failure here is written to the trace log, and the
        /// instrument identifier is read last so the rest of the wiring is already in place.
        /// </summary>
        public SMSampSyrDynTest(IRemoteSM iRemote)
        {
            try
            {
                // 
                // requried for Windows Form Designer support
                // 
                InitializeComponent();

                // re-localize dialog:

                this.runtimeCounter.Units = Resources.GetString("Units_Minutes");

                // Set before InstrIdentifier is read below, because that read goes through this
                // field.
                iRemoteSM = iRemote;

                // All four unit labels show the global pressure unit, matching the values that
                // Globals.LocalizePressure produces.
                this.testPressureUnits.Text = Globals.PressureUnits;
                this.maxPressureUnits.Text = Globals.PressureUnits;
                this.vaccumTestPressureUnits.Text = Globals.PressureUnits;
                this.vaccuumMinPressureUnits.Text = Globals.PressureUnits;

                this.StartStopButton = this.startStopButton;
                this.CloseButton = this.closeButton;
                this.FunctionStateLabel = this.functionState;
                this.RuntimeCounter = this.runtimeCounter;
                this.BottomControl = this.resultsPanel;
                this.ResultsButton = resultsButton;

                // The logged name comes from a different resource key than FunctionName, which
                // uses DYNSAMPSYR. So the log text and the title text can differ.
                this.FunctionNameToLog = Resources.GetString("SMSampSyrDynLeakTest");
                this.FunctionName = DYNSAMPSYR;
                // If iRemote is null, this line throws and the catch below logs it, but all the
                // assignments above have already taken effect.
                this.InstrIdentifier = iRemoteSM.AutosamplerName;
            }
            catch (System.Exception exc)
            {
                TraceLog.WriteException(exc);
            }
        }

        /// <summary>
        /// Builds the layout. resultsPanel holds the value and units labels plus printButton, and
        /// panel1 holds the state label, the run-time counter and the start, close and results
        /// buttons. Positions and texts come from the resource file through ApplyResources.
        /// printButton starts disabled and is the only control given a Click handler here.
        /// closeButton is also the form's CancelButton, so Esc closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSampSyrDynTest));
            this.startStopButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.runtimeCounter = new Talrelor.Controls.CounterControl();
            this.label15 = new Talrelor.DALLENOR.ConsoleLabel();
            this.resultsPanel = new Talrelor.DALLENOR.ConsolePanel();
            this.consoleLabel10 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel7 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel106 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel3 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel8 = new Talrelor.DALLENOR.ConsoleLabel();
            this.leakRateLevel = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel4 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel99 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel1 = new Talrelor.DALLENOR.ConsoleLabel();
            this.vaccuumMinPressureUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.vaccumTestPressureUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel105 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel104 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel103 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel102 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel101 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel100 = new Talrelor.DALLENOR.ConsoleLabel();
            this.vacLeakRateLevel = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel17 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel18 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel5 = new Talrelor.DALLENOR.ConsoleLabel();
            this.maxPressureUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.testPressureUnits = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel9 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel2 = new Talrelor.DALLENOR.ConsoleLabel();
            this.printButton = new System.Windows.Forms.Button();
            this.consoleLabel6 = new Talrelor.DALLENOR.ConsoleLabel();
            this.functionState = new Talrelor.DALLENOR.ConsoleLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.resultsButton = new System.Windows.Forms.Button();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).BeginInit();
            this.resultsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel106)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leakRateLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel99)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vaccuumMinPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vaccumTestPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel101)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vacLeakRateLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.testPressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel6)).BeginInit();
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
            this.startStopButton.TabIndex = 4;
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.closeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.closeButton.TabIndex = 0;
            // 
            // runtimeCounter
            // 
            this.runtimeCounter.AboveSetPointFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.AboveWarningPointFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.BackFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.runtimeCounter.BelowSetFillColor = System.Drawing.Color.Green;
            this.runtimeCounter.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.runtimeCounter.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BoldShadowedText;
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
            this.runtimeCounter.TabIndex = 3;
            this.runtimeCounter.Text = null;
            this.runtimeCounter.Unbounded = true;
            this.runtimeCounter.Units = "";
            this.runtimeCounter.Value = ((double)(0));
            this.runtimeCounter.WarningPoint = 90;
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.label15.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Block;
            this.label15.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ShadowedText;
            this.label15.DecimalPlaces = -1;
            this.label15.Exclusive = false;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label15.ForeColor = System.Drawing.Color.SlateGray;
            this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.label15.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.label15.Offline = false;
            this.label15.TabIndex = 1;
            this.label15.WordWrap = false;
            // 
            // resultsPanel
            // 
            this.resultsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.resultsPanel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.resultsPanel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.resultsPanel.Controls.Add(this.consoleLabel10);
            this.resultsPanel.Controls.Add(this.consoleLabel7);
            this.resultsPanel.Controls.Add(this.consoleLabel106);
            this.resultsPanel.Controls.Add(this.consoleLabel3);
            this.resultsPanel.Controls.Add(this.consoleLabel8);
            this.resultsPanel.Controls.Add(this.leakRateLevel);
            this.resultsPanel.Controls.Add(this.consoleLabel4);
            this.resultsPanel.Controls.Add(this.consoleLabel99);
            this.resultsPanel.Controls.Add(this.consoleLabel1);
            this.resultsPanel.Controls.Add(this.vaccuumMinPressureUnits);
            this.resultsPanel.Controls.Add(this.vaccumTestPressureUnits);
            this.resultsPanel.Controls.Add(this.consoleLabel105);
            this.resultsPanel.Controls.Add(this.consoleLabel104);
            this.resultsPanel.Controls.Add(this.consoleLabel103);
            this.resultsPanel.Controls.Add(this.consoleLabel102);
            this.resultsPanel.Controls.Add(this.consoleLabel101);
            this.resultsPanel.Controls.Add(this.consoleLabel100);
            this.resultsPanel.Controls.Add(this.vacLeakRateLevel);
            this.resultsPanel.Controls.Add(this.consoleLabel17);
            this.resultsPanel.Controls.Add(this.consoleLabel18);
            this.resultsPanel.Controls.Add(this.consoleLabel5);
            this.resultsPanel.Controls.Add(this.maxPressureUnits);
            this.resultsPanel.Controls.Add(this.testPressureUnits);
            this.resultsPanel.Controls.Add(this.consoleLabel9);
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
            // consoleLabel10
            // 
            this.consoleLabel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel10.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel10.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BoldText;
            this.consoleLabel10.DecimalPlaces = -1;
            this.consoleLabel10.Exclusive = false;
            this.consoleLabel10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel10.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel10, "consoleLabel10");
            this.consoleLabel10.Name = "consoleLabel10";
            this.consoleLabel10.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel10.Offline = false;
            this.consoleLabel10.TabIndex = 56;
            this.consoleLabel10.WordWrap = false;
            // 
            // consoleLabel7
            // 
            this.consoleLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel7.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel7.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BoldText;
            this.consoleLabel7.DecimalPlaces = -1;
            this.consoleLabel7.Exclusive = false;
            this.consoleLabel7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel7.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel7, "consoleLabel7");
            this.consoleLabel7.Name = "consoleLabel7";
            this.consoleLabel7.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel7.Offline = false;
            this.consoleLabel7.TabIndex = 55;
            this.consoleLabel7.WordWrap = false;
            // 
            // consoleLabel106
            // 
            this.consoleLabel106.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel106.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel106.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ItalicText;
            this.consoleLabel106.DecimalPlaces = -1;
            this.consoleLabel106.Exclusive = false;
            this.consoleLabel106.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel106.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel106.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel106, "consoleLabel106");
            this.consoleLabel106.Name = "consoleLabel106";
            this.consoleLabel106.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel106.Offline = false;
            this.consoleLabel106.TabIndex = 54;
            this.consoleLabel106.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel106.WordWrap = false;
            // 
            // consoleLabel3
            // 
            this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.consoleLabel3.DecimalPlaces = -1;
            this.consoleLabel3.Exclusive = false;
            this.consoleLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel3.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
            this.consoleLabel3.Name = "consoleLabel3";
            this.consoleLabel3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel3.Offline = false;
            this.consoleLabel3.TabIndex = 53;
            this.consoleLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel3.WordWrap = false;
            // 
            // consoleLabel8
            // 
            this.consoleLabel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel8.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel8.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.consoleLabel8.DecimalPlaces = -1;
            this.consoleLabel8.Exclusive = false;
            this.consoleLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel8.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel8, "consoleLabel8");
            this.consoleLabel8.Name = "consoleLabel8";
            this.consoleLabel8.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel8.Offline = false;
            this.consoleLabel8.TabIndex = 51;
            this.consoleLabel8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel8.WordWrap = false;
            // 
            // leakRateLevel
            // 
            this.leakRateLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.leakRateLevel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.leakRateLevel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.leakRateLevel.DecimalPlaces = -1;
            this.leakRateLevel.Exclusive = false;
            this.leakRateLevel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.leakRateLevel.ForeColor = System.Drawing.Color.Navy;
            this.leakRateLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.leakRateLevel, "leakRateLevel");
            this.leakRateLevel.Name = "leakRateLevel";
            this.leakRateLevel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.leakRateLevel.Offline = false;
            this.leakRateLevel.TabIndex = 49;
            this.leakRateLevel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.leakRateLevel.WordWrap = false;
            // 
            // consoleLabel4
            // 
            this.consoleLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel4.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel4.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.consoleLabel4.DecimalPlaces = -1;
            this.consoleLabel4.Exclusive = false;
            this.consoleLabel4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel4.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel4, "consoleLabel4");
            this.consoleLabel4.Name = "consoleLabel4";
            this.consoleLabel4.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel4.Offline = false;
            this.consoleLabel4.TabIndex = 48;
            this.consoleLabel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel4.WordWrap = false;
            // 
            // consoleLabel99
            // 
            this.consoleLabel99.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel99.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel99.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ItalicText;
            this.consoleLabel99.DecimalPlaces = -1;
            this.consoleLabel99.Exclusive = false;
            this.consoleLabel99.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel99.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel99.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel99, "consoleLabel99");
            this.consoleLabel99.Name = "consoleLabel99";
            this.consoleLabel99.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel99.Offline = false;
            this.consoleLabel99.TabIndex = 47;
            this.consoleLabel99.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel99.WordWrap = false;
            // 
            // consoleLabel1
            // 
            this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.consoleLabel1.DecimalPlaces = -1;
            this.consoleLabel1.Exclusive = false;
            this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel1.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
            this.consoleLabel1.Name = "consoleLabel1";
            this.consoleLabel1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel1.Offline = false;
            this.consoleLabel1.TabIndex = 46;
            this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel1.WordWrap = false;
            // 
            // vaccuumMinPressureUnits
            // 
            this.vaccuumMinPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.vaccuumMinPressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.vaccuumMinPressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.vaccuumMinPressureUnits.DecimalPlaces = -1;
            this.vaccuumMinPressureUnits.Exclusive = false;
            this.vaccuumMinPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.vaccuumMinPressureUnits.ForeColor = System.Drawing.Color.Navy;
            this.vaccuumMinPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.vaccuumMinPressureUnits, "vaccuumMinPressureUnits");
            this.vaccuumMinPressureUnits.Name = "vaccuumMinPressureUnits";
            this.vaccuumMinPressureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.vaccuumMinPressureUnits.Offline = false;
            this.vaccuumMinPressureUnits.TabIndex = 45;
            this.vaccuumMinPressureUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.vaccuumMinPressureUnits.WordWrap = false;
            // 
            // vaccumTestPressureUnits
            // 
            this.vaccumTestPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.vaccumTestPressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.vaccumTestPressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.vaccumTestPressureUnits.DecimalPlaces = -1;
            this.vaccumTestPressureUnits.Exclusive = false;
            this.vaccumTestPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.vaccumTestPressureUnits.ForeColor = System.Drawing.Color.Navy;
            this.vaccumTestPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.vaccumTestPressureUnits, "vaccumTestPressureUnits");
            this.vaccumTestPressureUnits.Name = "vaccumTestPressureUnits";
            this.vaccumTestPressureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.vaccumTestPressureUnits.Offline = false;
            this.vaccumTestPressureUnits.TabIndex = 44;
            this.vaccumTestPressureUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.vaccumTestPressureUnits.WordWrap = false;
            // 
            // consoleLabel105
            // 
            this.consoleLabel105.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel105.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel105.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ItalicText;
            this.consoleLabel105.DecimalPlaces = -1;
            this.consoleLabel105.Exclusive = false;
            this.consoleLabel105.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel105.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel105.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel105, "consoleLabel105");
            this.consoleLabel105.Name = "consoleLabel105";
            this.consoleLabel105.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel105.Offline = false;
            this.consoleLabel105.TabIndex = 35;
            this.consoleLabel105.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel105.WordWrap = false;
            // 
            // consoleLabel104
            // 
            this.consoleLabel104.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel104.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel104.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ItalicText;
            this.consoleLabel104.DecimalPlaces = -1;
            this.consoleLabel104.Exclusive = false;
            this.consoleLabel104.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel104.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel104.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel104, "consoleLabel104");
            this.consoleLabel104.Name = "consoleLabel104";
            this.consoleLabel104.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel104.Offline = false;
            this.consoleLabel104.TabIndex = 34;
            this.consoleLabel104.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel104.WordWrap = false;
            // 
            // consoleLabel103
            // 
            this.consoleLabel103.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel103.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel103.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ItalicText;
            this.consoleLabel103.DecimalPlaces = -1;
            this.consoleLabel103.Exclusive = false;
            this.consoleLabel103.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel103.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel103.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel103, "consoleLabel103");
            this.consoleLabel103.Name = "consoleLabel103";
            this.consoleLabel103.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel103.Offline = false;
            this.consoleLabel103.TabIndex = 33;
            this.consoleLabel103.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel103.WordWrap = false;
            // 
            // consoleLabel102
            // 
            this.consoleLabel102.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel102.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel102.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ItalicText;
            this.consoleLabel102.DecimalPlaces = -1;
            this.consoleLabel102.Exclusive = false;
            this.consoleLabel102.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel102.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel102.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel102, "consoleLabel102");
            this.consoleLabel102.Name = "consoleLabel102";
            this.consoleLabel102.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel102.Offline = false;
            this.consoleLabel102.TabIndex = 32;
            this.consoleLabel102.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel102.WordWrap = false;
            // 
            // consoleLabel101
            // 
            this.consoleLabel101.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel101.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel101.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ItalicText;
            this.consoleLabel101.DecimalPlaces = -1;
            this.consoleLabel101.Exclusive = false;
            this.consoleLabel101.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel101.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel101.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel101, "consoleLabel101");
            this.consoleLabel101.Name = "consoleLabel101";
            this.consoleLabel101.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel101.Offline = false;
            this.consoleLabel101.TabIndex = 31;
            this.consoleLabel101.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel101.WordWrap = false;
            // 
            // consoleLabel100
            // 
            this.consoleLabel100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel100.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel100.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ItalicText;
            this.consoleLabel100.DecimalPlaces = -1;
            this.consoleLabel100.Exclusive = false;
            this.consoleLabel100.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel100.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel100.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel100, "consoleLabel100");
            this.consoleLabel100.Name = "consoleLabel100";
            this.consoleLabel100.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel100.Offline = false;
            this.consoleLabel100.TabIndex = 30;
            this.consoleLabel100.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel100.WordWrap = false;
            // 
            // vacLeakRateLevel
            // 
            this.vacLeakRateLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.vacLeakRateLevel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.vacLeakRateLevel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.vacLeakRateLevel.DecimalPlaces = -1;
            this.vacLeakRateLevel.Exclusive = false;
            this.vacLeakRateLevel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.vacLeakRateLevel.ForeColor = System.Drawing.Color.Navy;
            this.vacLeakRateLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.vacLeakRateLevel, "vacLeakRateLevel");
            this.vacLeakRateLevel.Name = "vacLeakRateLevel";
            this.vacLeakRateLevel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.vacLeakRateLevel.Offline = false;
            this.vacLeakRateLevel.TabIndex = 25;
            this.vacLeakRateLevel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.vacLeakRateLevel.WordWrap = false;
            // 
            // consoleLabel17
            // 
            this.consoleLabel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel17.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel17.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.consoleLabel17.DecimalPlaces = -1;
            this.consoleLabel17.Exclusive = false;
            this.consoleLabel17.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel17.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel17, "consoleLabel17");
            this.consoleLabel17.Name = "consoleLabel17";
            this.consoleLabel17.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel17.Offline = false;
            this.consoleLabel17.TabIndex = 24;
            this.consoleLabel17.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel17.WordWrap = false;
            // 
            // consoleLabel18
            // 
            this.consoleLabel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel18.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel18.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.consoleLabel18.DecimalPlaces = -1;
            this.consoleLabel18.Exclusive = false;
            this.consoleLabel18.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel18.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel18, "consoleLabel18");
            this.consoleLabel18.Name = "consoleLabel18";
            this.consoleLabel18.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel18.Offline = false;
            this.consoleLabel18.TabIndex = 23;
            this.consoleLabel18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel18.WordWrap = false;
            // 
            // consoleLabel5
            // 
            this.consoleLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel5.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel5.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.consoleLabel5.DecimalPlaces = -1;
            this.consoleLabel5.Exclusive = false;
            this.consoleLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel5.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel5, "consoleLabel5");
            this.consoleLabel5.Name = "consoleLabel5";
            this.consoleLabel5.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel5.Offline = false;
            this.consoleLabel5.TabIndex = 19;
            this.consoleLabel5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel5.WordWrap = false;
            // 
            // maxPressureUnits
            // 
            this.maxPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.maxPressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.maxPressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.maxPressureUnits.DecimalPlaces = -1;
            this.maxPressureUnits.Exclusive = false;
            this.maxPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.maxPressureUnits.ForeColor = System.Drawing.Color.Navy;
            this.maxPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.maxPressureUnits, "maxPressureUnits");
            this.maxPressureUnits.Name = "maxPressureUnits";
            this.maxPressureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.maxPressureUnits.Offline = false;
            this.maxPressureUnits.TabIndex = 16;
            this.maxPressureUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.maxPressureUnits.WordWrap = false;
            // 
            // testPressureUnits
            // 
            this.testPressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.testPressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.testPressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.testPressureUnits.DecimalPlaces = -1;
            this.testPressureUnits.Exclusive = false;
            this.testPressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.testPressureUnits.ForeColor = System.Drawing.Color.Navy;
            this.testPressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.testPressureUnits, "testPressureUnits");
            this.testPressureUnits.Name = "testPressureUnits";
            this.testPressureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.testPressureUnits.Offline = false;
            this.testPressureUnits.TabIndex = 15;
            this.testPressureUnits.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.testPressureUnits.WordWrap = false;
            // 
            // consoleLabel9
            // 
            this.consoleLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel9.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel9.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.consoleLabel9.DecimalPlaces = -1;
            this.consoleLabel9.Exclusive = false;
            this.consoleLabel9.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel9.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel9, "consoleLabel9");
            this.consoleLabel9.Name = "consoleLabel9";
            this.consoleLabel9.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel9.Offline = false;
            this.consoleLabel9.TabIndex = 11;
            this.consoleLabel9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.consoleLabel9.WordWrap = false;
            // 
            // consoleLabel2
            // 
            this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.OffsetBlock;
            this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BoldText;
            this.consoleLabel2.DecimalPlaces = -1;
            this.consoleLabel2.Exclusive = false;
            this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
            this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
            this.consoleLabel2.Name = "consoleLabel2";
            this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel2.Offline = false;
            this.consoleLabel2.TabIndex = 0;
            this.consoleLabel2.WordWrap = false;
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
            // consoleLabel6
            // 
            this.consoleLabel6.BackColor = System.Drawing.Color.GreenYellow;
            this.consoleLabel6.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.None;
            this.consoleLabel6.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.RegularText;
            this.consoleLabel6.DecimalPlaces = -1;
            this.consoleLabel6.Exclusive = false;
            this.consoleLabel6.Font = new System.Drawing.Font("Courier New", 12F);
            this.consoleLabel6.ForeColor = System.Drawing.Color.Red;
            this.consoleLabel6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel6, "consoleLabel6");
            this.consoleLabel6.Name = "consoleLabel6";
            this.consoleLabel6.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.consoleLabel6.Offline = false;
            this.consoleLabel6.TabIndex = 0;
            this.consoleLabel6.WordWrap = false;
            // 
            // functionState
            // 
            this.functionState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.functionState.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Block;
            this.functionState.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.BoldShadowedText;
            this.functionState.DecimalPlaces = -1;
            this.functionState.Exclusive = false;
            this.functionState.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.functionState.ForeColor = System.Drawing.Color.Navy;
            this.functionState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.functionState, "functionState");
            this.functionState.Name = "functionState";
            this.functionState.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.G;
            this.functionState.Offline = false;
            this.functionState.TabIndex = 0;
            this.functionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.functionState.WordWrap = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.functionState);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.runtimeCounter);
            this.panel1.Controls.Add(this.closeButton);
            this.panel1.Controls.Add(this.startStopButton);
            this.panel1.Controls.Add(this.resultsButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // resultsButton
            // 
            this.resultsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.resultsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.resultsButton, "resultsButton");
            this.resultsButton.Name = "resultsButton";
            this.resultsButton.TabIndex = 5;
            // 
            // SMSampSyrDynTest
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.resultsPanel);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SMSampSyrDynTest";
            ((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).EndInit();
            this.resultsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel106)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leakRateLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel99)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vaccuumMinPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vaccumTestPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel105)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel104)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel101)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel100)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vacLeakRateLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.testPressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel6)).EndInit();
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
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        
        #region property methods

        /// <summary>
        /// Blanks every value label before a run. The trailing notes give the XML element that
        /// fills each label.
        /// </summary>
        protected override void ClearResults()
        {
            consoleLabel100.Text = "";     //pressTestPressurePsi
            consoleLabel101.Text = "";     //maxPressPsi
            consoleLabel102.Text = "";     //pressLeakUlMin
            consoleLabel103.Text = "";     //vacTestPressurePsi
            consoleLabel104.Text = "";     //vacMinPressPsi
            consoleLabel105.Text = "";     //vacLeakUlMin
            // The level labels are cleared along with the values, so no comparison wording from
            // the previous run stays on screen.
            leakRateLevel.Text = "";       //leakRateLevel
            vacLeakRateLevel.Text = "";    //vacLeakRateLevel
            consoleLabel99.Text = "";      //pressFinished
            consoleLabel106.Text = "";     //vacFinished
        }

        #endregion property methods

        #region Thread Execution Method

        /// <summary>
        /// The results always come back as XML, which DisplayResults then parses.
        /// </summary>
        protected override void GetResults(out String resultsXml, out Boolean xmlResults)
        {
             // If the remote call throws, the method leaves by exception before xmlResults is set.
             iRemoteSM.GetDynamicTestSampleSyrResults(out resultsXml);
             xmlResults = true;
        }

        /// <summary>
        /// Turns printing off so an earlier report cannot be printed while a new run is going. Flow
        /// is stopped before the instrument test is started. The returned value reports whether the
        /// instrument accepted the start.
        /// </summary>
        protected override bool Start()
        {
            printButton.Enabled = false;
            // Called with null sender and args, so the handler must not depend on either one.
            Globals.StopFlow_click(null, null);
            // The instrument's bool goes straight back to the caller with no further checks.
            return iRemoteSM.DynamicTestSampleSyr();
        }

        /// <summary>
        /// An abort is handled by resetting the autosampler through the remote interface; there is
        /// no separate step for this test.
        /// </summary>
        protected override void InstrumentAbort()
        {
            iRemoteSM.ResetAutosampler();
        }

        /// <summary>
        /// Fills the result labels from the results XML and keeps its OuterXml for printing. Each
        /// of the eight child elements must exist: a missing one throws on InnerText. A pass flag
        /// counts as passed only when its text is exactly "true", so "True" or "1" shows NO.
        /// </summary>
        protected override void DisplayResults(System.Xml.XmlNode resultsRoot)
        {
            // Saved before any label is filled, so printButton_Click reports this same XML. The
            // print button is enabled only at the end of this method, which keeps it off when
            // xmlResult has not been set.
            xmlResult = resultsRoot.OuterXml;

            // A passed pressure phase shows YES with the "less than" wording before the leak rate,
            // and any other value shows NO with "greater than or equal to". The same pairing is
            // used in XmlToText, so the screen and the printed report agree.
            if (resultsRoot["PressFinished"].InnerText == "true")
            {
                this.consoleLabel99.Text = YES;
                this.leakRateLevel.Text = Resources.GetString("SMLeakRateLessThan");
            }
            else
            {
                this.consoleLabel99.Text = NO;
                this.leakRateLevel.Text = Resources.GetString("SMLeakRateGreaterThanOrEqualTo");
            }
            // LocalizePressure converts the psi text from the XML into the unit shown by the units
            // labels beside it.
            this.consoleLabel100.Text = Globals.LocalizePressure(resultsRoot["PressTestPressurePsi"].InnerText);
            this.consoleLabel101.Text = Globals.LocalizePressure(resultsRoot["MaxPressPsi"].InnerText);
            // The leak rates are shown as received, with no pressure conversion, because they are
            // volumes per minute, not pressures.
            this.consoleLabel102.Text = resultsRoot["PressLeakUlMin"].InnerText;

            // The vacuum phase is judged on its own, so one phase can show YES while the other
            // shows NO.
            if (resultsRoot["VacFinished"].InnerText == "true")
            {
                this.consoleLabel106.Text = YES;
                this.vacLeakRateLevel.Text = Resources.GetString("SMLeakRateLessThan");
            }
            else
            {
                this.consoleLabel106.Text = NO;
                this.vacLeakRateLevel.Text = Resources.GetString("SMLeakRateGreaterThanOrEqualTo");
            }
            // VacMinPressPsi fills the row that MaxPressPsi fills in the pressure column, through
            // the same pressure conversion.
            this.consoleLabel103.Text = Globals.LocalizePressure(resultsRoot["VacTestPressurePsi"].InnerText);
            this.consoleLabel104.Text = Globals.LocalizePressure(resultsRoot["VacMinPressPsi"].InnerText);
            this.consoleLabel105.Text = resultsRoot["VacLeakUlMin"].InnerText;
            // Printing becomes available only after a full results set has been shown. Start turns
            // it off again for the next run.
            printButton.Enabled = true;
        }

        /// <summary>
        /// A new queue on each poll, holding just the current autosampler status XML.
        /// </summary>
        protected override System.Collections.Queue GetStatusAndData()
        {
            System.Collections.Queue statusAndData = new System.Collections.Queue();
            // The status property is read once per poll, and no data item is queued after it.
            statusAndData.Enqueue(iRemoteSM.AutosamplerStatusXml);
            return statusAndData;
        }
        #endregion
       
        /// <summary>
        /// Holds null until DisplayResults first runs. Neither Start nor ClearResults clears it, so
        /// it keeps the last shown XML until the next results replace it. Only the print handler
        /// reads it.
        /// </summary>
        String xmlResult;
        /// <summary>
        /// Sends XmlToText's output to Print. That output is the text report, or the raw XML if the
        /// conversion failed.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            String resultsString = XmlToText(xmlResult);
            Print(resultsString);
        }

        /// <summary>
        /// Builds the plain-text report from the results XML. It is static, so it needs no dialog
        /// instance. If parsing fails or an element is missing, it logs the error and returns the
        /// input XML unchanged, so printing still produces output.
        /// </summary>
        public static String XmlToText(String xmlIn)
        {
            String strXmlToText;

            try
            {
                //Create the XmlDocument.
                XmlDocument doc = new XmlDocument();
                // LoadXml throws on malformed text, and the catch below turns that into the
                // raw-input fallback.
                doc.LoadXml(xmlIn);

                // The result elements are looked up as direct children of this root. The string
                // indexer returns null for a missing one, so the InnerText read that follows
                // throws and the fallback is used.
                XmlNode resultsRoot = doc.DocumentElement;

                StringBuilder sb = new StringBuilder();

                // Read once here, so every pressure line in the report carries the same unit text
                // that Globals.LocalizePressure converts to.
                String pressUnits = Globals.PressureUnits;

                //	set the report header
                sb.AppendFormat(Resources.GetString("SMTest_Results"), Resources.GetString("SMSampSyrDynLeakTest"));

                // Each section starts with the phase heading, then the test label, then the Passed
                // or Failed word.
                sb.Append(Resources.GetString("SM_PressureTest"));
                sb.Append(Resources.GetString("SM_Test"));
                // Set in each phase's pass or fail branch and used only by that phase's leak-rate
                // line. It is reassigned before the vacuum section, so the vacuum line never uses
                // the pressure phase's wording.
                String leakMod;
                if (resultsRoot["PressFinished"].InnerText == "true")
                {
                    // The resource is appended directly and ends the test line with a CRLF. The
                    // format strings that follow are expected to supply their own line breaks.
                    sb.Append(Resources.GetString("Passed") + "\r\n");
                    leakMod = Resources.GetString("SMLeakRateLessThan");
                }
                else
                {
                    sb.Append(Resources.GetString("Failed") + "\r\n");
                    leakMod = Resources.GetString("SMLeakRateGreaterThanOrEqualTo");
                }

                // {0} receives the converted value and {1} the unit text. For example, with a
                // format such as "Test pressure: {0} {1}", a converted value of 1000 and the unit
                // text psi, the line reads "Test pressure: 1000 psi".
                sb.AppendFormat(Resources.GetString("SM_Test_Pressure"), Globals.LocalizePressure(resultsRoot["PressTestPressurePsi"].InnerText), pressUnits);
                sb.AppendFormat(Resources.GetString("SM_MaxPressure"), Globals.LocalizePressure(resultsRoot["MaxPressPsi"].InnerText), pressUnits);
                // Here {0} is the comparison wording and {1} the leak rate text as received,
                // unconverted, matching the screen.
                sb.AppendFormat(Resources.GetString("SM_LeakRate_MicsPerMin"), leakMod, resultsRoot["PressLeakUlMin"].InnerText);

                sb.Append(Resources.GetString("SM_VaccumTest"));
                sb.Append(Resources.GetString("SM_Test"));
                if (resultsRoot["VacFinished"].InnerText == "true")
                {
                    sb.Append(Resources.GetString("Passed") + "\r\n");
                    leakMod = Resources.GetString("SMLeakRateLessThan");
                }
                else
                {
                    sb.Append(Resources.GetString("Failed") + "\r\n");
                    leakMod = Resources.GetString("SMLeakRateGreaterThanOrEqualTo");
                }
                // The vacuum section reuses the SM_Test_Pressure format, so both test-pressure
                // lines read alike; only its second line uses a different resource,
                // SM_MinPressure.
                sb.AppendFormat(Resources.GetString("SM_Test_Pressure"), Globals.LocalizePressure(resultsRoot["VacTestPressurePsi"].InnerText), pressUnits);
                sb.AppendFormat(Resources.GetString("SM_MinPressure"), Globals.LocalizePressure(resultsRoot["VacMinPressPsi"].InnerText), pressUnits);
                sb.AppendFormat(Resources.GetString("SM_LeakRate_MicsPerMin"), leakMod, resultsRoot["VacLeakUlMin"].InnerText);

                // Reached only when all eight elements were found and every format string matched
                // its arguments.
                strXmlToText = sb.ToString();
            }
            catch (Exception exc)
            {
                // Any exception lands here, including a FormatException from AppendFormat when a
                // resource format refers to an argument index that is not supplied.
                TraceLog.WriteException(exc, "Error in SMSampSyrDynTest.XmlToText");
                // Returning the input keeps printing possible, though the printed output is then
                // the raw XML.
                strXmlToText = xmlIn;
            }

            return strXmlToText;
        }
        /// <summary>
        /// Opens the results view automatically when results arrive, unless it is already showing.
        /// </summary>
        protected override void OnDiagResultsAvailable()
        {
            // Calls the results button's click handler directly, with this dialog as sender and
            // empty event args, as if the button had been clicked.
            if (!bShowResults)
                resultsButton_Click(this, new EventArgs());
        }
    }
}
