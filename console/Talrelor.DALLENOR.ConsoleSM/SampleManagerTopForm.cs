/*
 * Acts as the operator screen for one sample manager, reading everything it shows from an
 * IRemoteSM handle passed at construction. A RealtimeThread raises RealTimeThreadEvent, whose
 * handler fetches a status XML string from the module. The thread then hands that string to
 * DisplayStatusDataEvent, whose handler parses it into labels, LEDs, the alarm line and several
 * cached flags (lights, motor current, injection valve parked). Menu Update handlers read those
 * cached flags to set check marks and item text, so the menu lags the instrument by at most one
 * poll. Activating the form enables plot and thread updates and deactivating disables them.
 * AddMenu builds its menus once, shaped by the product ID the module reports.
 */
using System;
using System.Data;
using System.Drawing;
using Talrelor.DALLENOR;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Xml;
using Talrelor.DALLENOR.AcquityPlot;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Hidden from COM even though the type is public. The form adds the IConsoleForm entry point
    /// InitializeConsoleForm to its ConsoleForm base and mixes designer-built controls with menus
    /// and a toolbar built in code.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SampleManagerTopForm : ConsoleForm, IConsoleForm
    {
        private const int pollingIntervalMs = 2000;
        
        #region Module level variables

        #region Generated components
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the null check in
        /// Dispose is what keeps that path from throwing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        ConsoleLabel label4;
        ConsoleLabel label17;
        ConsoleLabel label8;
        ConsoleLabel label1;
        ConsoleLabel label2;
        ConsoleLabel label7;
        /// <summary>
        /// Shows the module pressure after Globals.LocalizePressure converts it from the psi value
        /// in each status update. The designer marks it Offline until real data arrives.
        /// </summary>
        ConsoleLabel pressureBox;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;
        private System.Windows.Forms.PictureBox alarmHelp;
        #endregion Generated components
        /// <summary>
        /// Holds the localized text for the lights menu item, loaded once at construction.
        /// controlLights_Update swaps the item between these two strings according to lightsOn.
        /// </summary>
        private string TURNLIGHTSON;
        private string TURNLIGHTSOFF;

        /// <summary>
        /// Created by AddToolbar during construction. The status handler and
        /// sampleManagerPlot_ZoomChanged both use it without a null check, so it must exist before
        /// the first poll or zoom event.
        /// </summary>
        public ConsoleToolBar toolbar = null;

        /// <summary>
        /// The trend plot. InitializeConsoleForm gives it a single channel named after the
        /// autosampler, and the activate and deactivate handlers switch its updates together with
        /// the polling thread's.
        /// </summary>
        private StatusPlot sampleManagerPlot;
        private ConsolePanel panel2;
        private ConsoleLabel label5;
        private ConsoleLabel label23;
        private ConsoleLabel label30;
        private ConsoleLabel label29;
        private ConsoleLabel label33;
        private ConsoleLabel label34;
        private ConsoleLabel label37;
        private ConsolePanel panel1;
        private ConsoleLabel label3;
        private ConsolePanel panel3;
        private ConsoleLabel label9;

        /// <summary>
        /// Created with this form as its control. Its RealTimeThreadEvent produces the status
        /// object and its DisplayStatusDataEvent consumes it, so the two handlers always run as a
        /// pair for each poll.
        /// </summary>
        private RealtimeThread realtimeThread;
        private ConsolePanel ledPanel;
        private ConsoleLabel autosamplerState;
        private ConsoleLabel power;
        private ConsoleLabel columnBox;
        private ConsoleLabel columnTempBox;
        private ConsoleLabel sampleBox;
        private ConsoleLabel sampleTempBox;
        private ConsoleLabel ambientTempBox;
        private Crownwood.DotNetMagic.Menus.MenuControl topMenu;
        /// <summary>
        /// Replaced by a new dialog every time the prime menu item is clicked; the previous
        /// instance is not reused.
        /// </summary>
        private SMPrime prime;
        /// <summary>
        /// Assigned once in ConstructSampleManagerTopForm and never changed afterwards. It is null
        /// when the parameterless constructor is used, and InitializeConsoleForm then skips plot
        /// setup.
        /// </summary>
        private IRemoteSM iRemoteSM = null;
        /// <summary>
        /// Refreshed on every status update. It is true only when both IsChamberLightOn and
        /// IsSpotLightOn are exactly "true", so one lit light alone still counts as off.
        /// </summary>
        private bool lightsOn = false;
        /// <summary>
        /// Makes the full setup in InitializeConsoleForm run once per form. It is set before that
        /// setup starts, so a setup that throws is not retried on the next activation.
        /// </summary>
        private bool initialized = false;
        private ConsoleLabel injectorValve;
        /// <summary>
        /// Recomputed on each poll by comparing FunctionTextID with the motor-current-disabled
        /// enumeration. It drives both the check mark and the click behaviour of the Disable Motors
        /// item.
        /// </summary>
        private bool isSMMotorCurrentDisabled = false;
        /// <summary>
        /// Set when InjectionValveState equals the valve-load enumeration.
        /// maintainParkInjectValve_Update uses this flag for products outside the three FL product
        /// IDs.
        /// </summary>
        bool isSMInjectValveParkedXY = false;
        /// <summary>
        /// Set when FunctionTextID equals the injection-valve-parked enumeration. It is the parked
        /// flag used for the three FL product IDs.
        /// </summary>
        bool isSMInjectValveParkedFL = false;
        private ConsoleLabel alarmText;
        private ConsoleLabel stateText;
        private ConsoleLabel pressureUnits;

        private IdentityInfo identityInfo = Identity.Info();
        /// <summary>
        /// Alarm type used to pick an alarm help page, where -1 means none. Only the error branch
        /// of the status handler changes it, and alarmHelp_Click returns at once while it is -1.
        /// </summary>
        private int alarmID = -1;

        /// <summary>
        /// Static, so every instance shares these two paths and each new form overwrites them
        /// during construction. The static GetSampleTemperatureForm reads helpFile, so it needs at
        /// least one constructed form first.
        /// </summary>
        private static string helpFile;
        private static string parentHelpFile;
        /// <summary>
        /// Help keyword restored after an alarm help page has been shown, so that F1 goes back to
        /// the sample temperature topic.
        /// </summary>
        private string helpKeyword = null;

        internal ConsoleStatusLED powerLed;
        private SMInjectionsCounterControl injectionCount;
        internal ConsoleStatusLED statusLed;

        /// <summary>
        /// Never shown on screen. SetLeds uses it only for StringToMode, which turns the LedState
        /// text into an LED mode.
        /// </summary>
        private ConsoleStatusLED statusLEDResource;
        #endregion Module level variables

		#region Constructors

        /// <summary>
		/// Used for the graphical designer.
		/// </summary>
		public SampleManagerTopForm()
		{		
            // Any exception raised during setup is caught and discarded, so the constructor
            // returns even when setup stopped partway through.
            try
            {
                ConstructSampleManagerTopForm(null);
            }
            catch (Exception)
            {
            }
		}

        /// <summary>
		/// Alternate constructor allowing arbitrary status data to be displayed.
		/// </summary>
        ///<param name="iRemote">IRemoteSM</param> 
		public SampleManagerTopForm(IRemoteSM iRemote)
		{
            // Same handling as the parameterless constructor, so a failure anywhere in
            // ConstructSampleManagerTopForm leaves the form with whatever had been built up to
            // that point.
            try
            {
                ConstructSampleManagerTopForm(iRemote);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The order of steps matters. InitializeComponent must run before the plot label, the
        /// injectionCount remote and AddMenu, because those use controls it creates, and AddMenu
        /// hooks sampleManagerPlot's own menu handlers. The realtime thread is created and
        /// subscribed last, so polling only starts on a fully built form.
        /// </summary>
        private void ConstructSampleManagerTopForm(IRemoteSM iRemote)
        {
            helpFile = SMGlobals.HelpFile;
            // The parent help file name is the identity's help file with ".chm" appended. It is
            // passed as the fallback help file to F1HelpFilter when alarm help is shown.
            parentHelpFile = identityInfo.HelpFile + ".chm";
            helpKeyword = identityInfo.HelpKeyword("Setting_the_sample_temperature");
            statusLEDResource = new ConsoleStatusLED();

            // Stored before InitializeComponent runs, because AddMenu later reads iRemoteSM for
            // the product ID and the column heater check.
            iRemoteSM = iRemote;
            // Items managed by this Windows Form Designer
            InitializeComponent();

            // Plot Initialization - set the X Axis Label.
            sampleManagerPlot.XAxisLabel = Resources.GetString("Units_XAxisMinutes");

            // injectionCount queries the module itself when the status handler calls
            // UpdateControl, so it needs the same remote handle as the form.
            injectionCount.RemoteSM = iRemote;

            TURNLIGHTSON = Resources.GetString("SM_TurnLightsOn");
            TURNLIGHTSOFF = Resources.GetString("SM_TurnLightsOff");

            // Services
            topMenu = AddMenu(this);
            // AddToolbar sizes the toolbar from this.Size, which at this point is still the
            // designer size. The default console size is applied only on the next line.
            toolbar = AddToolbar(this);
            this.Size = new Size(ConsoleStyles.Width_DefaultScreen, ConsoleStyles.Height_DefaultScreen);
            ConsoleStyles.ChangeBackground(this, BackgroundStyleType.StyleForm);

            ConsoleStyles.ChangeBackground(sampleManagerPlot, BackgroundStyleType.StylePanel);
            ConsoleStyles.ChangeBackground(topMenu, BackgroundStyleType.StyleForm);
            ConsoleStyles.ChangeFont(topMenu, FontStyleType.StyleMenu);

            ConsoleStyles.ChangeBackground(injectionCount, BackgroundStyleType.StylePanel);

            // The two handlers below form the polling path: one fetches the status object and the
            // other displays it.
            realtimeThread = new RealtimeThread(this);
            realtimeThread.DisplayStatusDataEvent += new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
            realtimeThread.RealTimeThreadEvent += new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
        } // SampleManagerTopForm()
		#endregion Constructors
        
		#region Destructor
		/// <summary>
		/// Cleanup resources used by this form.
		/// </summary>
        /// 
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Stop plots from running
                sampleManagerPlot.EnableUpdates = false;
                // Both update flags are cleared before the handlers are detached, the same pair
                // that AutosamplerForm_Deactivate turns off.
                realtimeThread.EnableUpdates = false;

                // Get rid of any pending callbacks.
                realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
                // Removal works with a new delegate instance because delegates compare equal when
                // their target and method match.
                realtimeThread.RealTimeThreadEvent -= new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);

                // Dispose of windows forms stuff
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            catch (Exception)
            {
                // This happens at form close, and plots are released before the destructor can turn off the updates.  Nothing can be done
                // about it, so move on.
            }
            // Placed after the catch, so the base class is always disposed even when stopping the
            // plot or thread threw.
            base.Dispose(disposing);
        }
		#endregion Destructor

        #region Component Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SampleManagerTopForm));
            this.label4 = new ConsoleLabel();
            this.label17 = new ConsoleLabel();
            this.label8 = new ConsoleLabel();
            this.label1 = new ConsoleLabel();
            this.label2 = new ConsoleLabel();
            this.pressureBox = new ConsoleLabel();
            this.pressureUnits = new ConsoleLabel();
            this.label7 = new ConsoleLabel();
            this.injectorValve = new ConsoleLabel();
            this.sampleManagerPlot = new StatusPlot();
            this.panel2 = new ConsolePanel();
            this.label5 = new ConsoleLabel();
            this.label23 = new ConsoleLabel();
            this.label30 = new ConsoleLabel();
            this.label29 = new ConsoleLabel();
            this.label33 = new ConsoleLabel();
            this.label34 = new ConsoleLabel();
            this.columnBox = new ConsoleLabel();
            this.columnTempBox = new ConsoleLabel();
            this.sampleBox = new ConsoleLabel();
            this.sampleTempBox = new ConsoleLabel();
            this.ambientTempBox = new ConsoleLabel();
            this.label37 = new ConsoleLabel();
            this.panel1 = new ConsolePanel();
            this.label3 = new ConsoleLabel();
            this.panel3 = new ConsolePanel();
            this.injectionCount = new Talrelor.DALLENOR.SMInjectionsCounterControl();
            this.label9 = new ConsoleLabel();
            this.ledPanel = new ConsolePanel();
            this.autosamplerState = new ConsoleLabel();
            this.power = new ConsoleLabel();
            this.powerLed = new ConsoleStatusLED();
            this.statusLed = new ConsoleStatusLED();
            this.alarmText = new ConsoleLabel();
            this.stateText = new ConsoleLabel();
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            this.alarmHelp = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.injectorValve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnTempBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleTempBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ambientTempBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.injectionCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPanel)).BeginInit();
            this.ledPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autosamplerState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.powerLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.GreenYellow;
            this.label4.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StyleNone;
            this.label4.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StyleNone;
            this.label4.DecimalPlaces = -1;
            this.label4.Exclusive = false;
            this.label4.Font = new System.Drawing.Font("Courier New", 12F);
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.label4.Offline = false;
            this.label4.TabIndex = 0;
            this.label4.WordWrap = false;
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.GreenYellow;
            this.label17.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StyleNone;
            this.label17.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StyleNone;
            this.label17.DecimalPlaces = -1;
            this.label17.Exclusive = false;
            this.label17.Font = new System.Drawing.Font("Courier New", 12F);
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.label17.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.label17.Offline = false;
            this.label17.TabIndex = 0;
            this.label17.WordWrap = false;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label8.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.label8.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelSmallLabel;
            this.label8.DecimalPlaces = -1;
            this.label8.Exclusive = false;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.label8.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.label8.Offline = false;
            this.label8.TabIndex = 68;
            this.label8.WordWrap = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.label1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelSmallLabel;
            this.label1.DecimalPlaces = -1;
            this.label1.Exclusive = false;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.label1.Offline = false;
            this.label1.TabIndex = 76;
            this.label1.WordWrap = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.label2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelSubtitle;
            this.label2.DecimalPlaces = -1;
            this.label2.Exclusive = false;
            this.label2.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.label2.Offline = false;
            this.label2.TabIndex = 77;
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.label2.WordWrap = false;
            // 
            // pressureBox
            // 
            this.pressureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pressureBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.pressureBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelLabel;
            this.pressureBox.DecimalPlaces = 0;
            this.pressureBox.Exclusive = false;
            this.pressureBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.pressureBox.ForeColor = System.Drawing.Color.Silver;
            this.pressureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pressureBox, "pressureBox");
            this.pressureBox.Name = "pressureBox";
            this.pressureBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.pressureBox.Offline = true;
            this.pressureBox.TabIndex = 78;
            this.pressureBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.pressureBox.WordWrap = false;
            // 
            // pressureUnits
            // 
            this.pressureUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.pressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.pressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelSmallBold;
            this.pressureUnits.DecimalPlaces = -1;
            this.pressureUnits.Exclusive = false;
            this.pressureUnits.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.pressureUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.pressureUnits.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pressureUnits, "pressureUnits");
            this.pressureUnits.Name = "pressureUnits";
            this.pressureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.pressureUnits.Offline = false;
            this.pressureUnits.TabIndex = 79;
            this.pressureUnits.WordWrap = false;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label7.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.label7.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelSmallLabel;
            this.label7.DecimalPlaces = -1;
            this.label7.Exclusive = false;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.label7.Offline = false;
            this.label7.TabIndex = 80;
            this.label7.WordWrap = false;
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // injectorValve
            // 
            this.injectorValve.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.injectorValve.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.injectorValve.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelSubtitle;
            this.injectorValve.DecimalPlaces = 0;
            this.injectorValve.Exclusive = false;
            this.injectorValve.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold);
            this.injectorValve.ForeColor = System.Drawing.Color.Silver;
            this.injectorValve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.injectorValve, "injectorValve");
            this.injectorValve.Name = "injectorValve";
            this.injectorValve.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.injectorValve.Offline = true;
            this.injectorValve.TabIndex = 81;
            this.injectorValve.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.injectorValve.WordWrap = false;
            // 
            // sampleManagerPlot
            // 
            this.sampleManagerPlot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.sampleManagerPlot.ChannelsToShowOnInit = null;
            this.sampleManagerPlot.EnableUpdates = true;
            this.sampleManagerPlot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sampleManagerPlot.FullMenu = true;
            this.sampleManagerPlot.GridLinesPerMinorTick = false;
            this.sampleManagerPlot.GridLineStyle = "NONE";
            this.sampleManagerPlot.HoverTimePause = 5000;
            this.sampleManagerPlot.HoverTimeStart = 1500;
            this.sampleManagerPlot.InitialXml = null;
            this.sampleManagerPlot.InWindowForm = false;
            resources.ApplyResources(this.sampleManagerPlot, "sampleManagerPlot");
            this.sampleManagerPlot.MaxPoints = 2000;
            this.sampleManagerPlot.Name = "sampleManagerPlot";
            this.sampleManagerPlot.PenDataLine1 = System.Drawing.Color.MediumBlue;
            this.sampleManagerPlot.PenDataLine10 = System.Drawing.Color.Blue;
            this.sampleManagerPlot.PenDataLine2 = System.Drawing.Color.Blue;
            this.sampleManagerPlot.PenDataLine3 = System.Drawing.Color.Blue;
            this.sampleManagerPlot.PenDataLine4 = System.Drawing.Color.Blue;
            this.sampleManagerPlot.PenDataLine5 = System.Drawing.Color.Blue;
            this.sampleManagerPlot.PenDataLine6 = System.Drawing.Color.Blue;
            this.sampleManagerPlot.PenDataLine7 = System.Drawing.Color.Blue;
            this.sampleManagerPlot.PenDataLine8 = System.Drawing.Color.Blue;
            this.sampleManagerPlot.PenDataLine9 = System.Drawing.Color.Blue;
            this.sampleManagerPlot.PlotId = null;
            this.sampleManagerPlot.PlotImagePath = null;
            this.sampleManagerPlot.PropPage = null;
            this.sampleManagerPlot.SampleInterval = 0.001666667F;
            this.sampleManagerPlot.SampleIntervalMs = 100;
            this.sampleManagerPlot.SessionId = null;
            this.sampleManagerPlot.StartTime = 0F;
            this.sampleManagerPlot.StoreDrawDefInIso = true;
            this.sampleManagerPlot.SystemName = null;
            this.sampleManagerPlot.TabIndex = 90;
            this.sampleManagerPlot.UseScrollBars = false;
            this.sampleManagerPlot.WindowMinutes = 10;
            this.sampleManagerPlot.XAxisLabel = "Minutes";
            this.sampleManagerPlot.YAxisLabel = "AU";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.panel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.panel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StyleNone;
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.label30);
            this.panel2.Controls.Add(this.label29);
            this.panel2.Controls.Add(this.label33);
            this.panel2.Controls.Add(this.label34);
            this.panel2.Controls.Add(this.columnBox);
            this.panel2.Controls.Add(this.columnTempBox);
            this.panel2.Controls.Add(this.sampleBox);
            this.panel2.Controls.Add(this.sampleTempBox);
            this.panel2.Controls.Add(this.ambientTempBox);
            this.panel2.Controls.Add(this.label37);
            this.panel2.Exclusive = false;
            this.panel2.Font = new System.Drawing.Font("Courier New", 12F);
            this.panel2.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.panel2.Offline = false;
            this.panel2.RoundedCorners = true;
            this.panel2.TabIndex = 131;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label5.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.label5.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelSmallBold;
            this.label5.DecimalPlaces = -1;
            this.label5.Exclusive = false;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.label5.Offline = false;
            this.label5.TabIndex = 125;
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label5.WordWrap = false;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label23.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.label23.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelSmallLabel;
            this.label23.DecimalPlaces = -1;
            this.label23.Exclusive = false;
            this.label23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.label23.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.label23.Offline = false;
            this.label23.TabIndex = 80;
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label23.WordWrap = false;
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label30.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.label30.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelSmallBold;
            this.label30.DecimalPlaces = -1;
            this.label30.Exclusive = false;
            this.label30.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            this.label30.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.label30.Offline = false;
            this.label30.TabIndex = 91;
            this.label30.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label30.WordWrap = false;
            // 
            // label29
            // 
            this.label29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label29.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.label29.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelTinyBold;
            this.label29.DecimalPlaces = -1;
            this.label29.Exclusive = false;
            this.label29.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            this.label29.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.label29.Offline = false;
            this.label29.TabIndex = 124;
            this.label29.WordWrap = false;
            // 
            // label33
            // 
            this.label33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label33.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.label33.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelSmallBold;
            this.label33.DecimalPlaces = -1;
            this.label33.Exclusive = false;
            this.label33.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label33.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            this.label33.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.label33.Offline = false;
            this.label33.TabIndex = 94;
            this.label33.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label33.WordWrap = false;
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label34.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.label34.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelSmallLabel;
            this.label34.DecimalPlaces = -1;
            this.label34.Exclusive = false;
            this.label34.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label34.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            this.label34.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.label34.Offline = false;
            this.label34.TabIndex = 93;
            this.label34.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label34.WordWrap = false;
            // 
            // columnBox
            // 
            this.columnBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.columnBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.columnBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelLabelClick;
            this.columnBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.columnBox.DecimalPlaces = -1;
            this.columnBox.Exclusive = false;
            this.columnBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.columnBox.ForeColor = System.Drawing.Color.Silver;
            this.columnBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.columnBox, "columnBox");
            this.columnBox.Name = "columnBox";
            this.columnBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.columnBox.Offline = true;
            this.columnBox.TabIndex = 83;
            this.columnBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.columnBox.WordWrap = false;
            this.columnBox.Click += new System.EventHandler(this.SetColumnTemperature);
            // 
            // columnTempBox
            // 
            this.columnTempBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.columnTempBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.columnTempBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelLabel;
            this.columnTempBox.DecimalPlaces = 1;
            this.columnTempBox.Exclusive = false;
            this.columnTempBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.columnTempBox.ForeColor = System.Drawing.Color.Silver;
            this.columnTempBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.columnTempBox, "columnTempBox");
            this.columnTempBox.Name = "columnTempBox";
            this.columnTempBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.columnTempBox.Offline = true;
            this.columnTempBox.TabIndex = 92;
            this.columnTempBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.columnTempBox.WordWrap = false;
            // 
            // sampleBox
            // 
            this.sampleBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.sampleBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.sampleBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelLabelClick;
            this.sampleBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.sampleBox.DecimalPlaces = -1;
            this.sampleBox.Exclusive = false;
            this.sampleBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.sampleBox.ForeColor = System.Drawing.Color.Silver;
            this.sampleBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.sampleBox, "sampleBox");
            this.sampleBox.Name = "sampleBox";
            this.sampleBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.sampleBox.Offline = true;
            this.sampleBox.TabIndex = 82;
            this.sampleBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.sampleBox.WordWrap = false;
            this.sampleBox.Click += new System.EventHandler(this.SetSampleTemperature);
            // 
            // sampleTempBox
            // 
            this.sampleTempBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.sampleTempBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.sampleTempBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelLabel;
            this.sampleTempBox.DecimalPlaces = 1;
            this.sampleTempBox.Exclusive = false;
            this.sampleTempBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.sampleTempBox.ForeColor = System.Drawing.Color.Silver;
            this.sampleTempBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.sampleTempBox, "sampleTempBox");
            this.sampleTempBox.Name = "sampleTempBox";
            this.sampleTempBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.sampleTempBox.Offline = true;
            this.sampleTempBox.TabIndex = 86;
            this.sampleTempBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.sampleTempBox.WordWrap = false;
            // 
            // ambientTempBox
            // 
            this.ambientTempBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.ambientTempBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.ambientTempBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelLabel;
            this.ambientTempBox.DecimalPlaces = 1;
            this.ambientTempBox.Exclusive = false;
            this.ambientTempBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
            this.ambientTempBox.ForeColor = System.Drawing.Color.Silver;
            this.ambientTempBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.ambientTempBox, "ambientTempBox");
            this.ambientTempBox.Name = "ambientTempBox";
            this.ambientTempBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.ambientTempBox.Offline = true;
            this.ambientTempBox.TabIndex = 95;
            this.ambientTempBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.ambientTempBox.WordWrap = false;
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label37.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.label37.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelSmallLabel;
            this.label37.DecimalPlaces = -1;
            this.label37.Exclusive = false;
            this.label37.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label37.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            this.label37.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.label37.Offline = false;
            this.label37.TabIndex = 79;
            this.label37.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label37.WordWrap = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.panel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.panel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StyleNone;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.pressureBox);
            this.panel1.Controls.Add(this.pressureUnits);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.injectorValve);
            this.panel1.Exclusive = false;
            this.panel1.Font = new System.Drawing.Font("Courier New", 12F);
            this.panel1.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Offline = false;
            this.panel1.RoundedCorners = true;
            this.panel1.TabIndex = 132;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.label3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelTinyBold;
            this.label3.DecimalPlaces = -1;
            this.label3.Exclusive = false;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.label3.Offline = false;
            this.label3.TabIndex = 125;
            this.label3.WordWrap = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.panel3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.panel3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StyleNone;
            this.panel3.Controls.Add(this.injectionCount);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Exclusive = false;
            this.panel3.Font = new System.Drawing.Font("Courier New", 12F);
            this.panel3.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.panel3.Offline = false;
            this.panel3.RoundedCorners = true;
            this.panel3.TabIndex = 133;
            // 
            // injectionCount
            // 
            this.injectionCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.injectionCount.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.injectionCount.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StyleNone;
            this.injectionCount.CounterValue = 0;
            this.injectionCount.Exclusive = false;
            this.injectionCount.Font = new System.Drawing.Font("Courier New", 12F);
            this.injectionCount.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.injectionCount, "injectionCount");
            this.injectionCount.Name = "injectionCount";
            this.injectionCount.Offline = false;
            this.injectionCount.RemoteSM = null;
            this.injectionCount.TabIndex = 127;
            this.injectionCount.Threshold = 0;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label9.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StylePanel;
            this.label9.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StylePanelTinyBold;
            this.label9.DecimalPlaces = -1;
            this.label9.Exclusive = false;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.label9.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.label9.Offline = false;
            this.label9.TabIndex = 126;
            this.label9.WordWrap = false;
            // 
            // ledPanel
            // 
            this.ledPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ledPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.ledPanel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StyleForm;
            this.ledPanel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StyleNone;
            this.ledPanel.Controls.Add(this.autosamplerState);
            this.ledPanel.Controls.Add(this.power);
            this.ledPanel.Controls.Add(this.powerLed);
            this.ledPanel.Controls.Add(this.statusLed);
            this.ledPanel.Exclusive = false;
            this.ledPanel.Font = new System.Drawing.Font("Courier New", 12F);
            this.ledPanel.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ledPanel, "ledPanel");
            this.ledPanel.Name = "ledPanel";
            this.ledPanel.Offline = false;
            this.ledPanel.RoundedCorners = true;
            this.ledPanel.TabIndex = 161;
            // 
            // autosamplerState
            // 
            this.autosamplerState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.autosamplerState.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StyleForm;
            this.autosamplerState.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StyleFormLabel;
            this.autosamplerState.DecimalPlaces = -1;
            this.autosamplerState.Exclusive = false;
            this.autosamplerState.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.autosamplerState.ForeColor = System.Drawing.Color.Navy;
            this.autosamplerState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.autosamplerState, "autosamplerState");
            this.autosamplerState.Name = "autosamplerState";
            this.autosamplerState.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.autosamplerState.Offline = false;
            this.autosamplerState.TabIndex = 67;
            this.autosamplerState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.autosamplerState.WordWrap = false;
            // 
            // power
            // 
            this.power.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.power.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StyleForm;
            this.power.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StyleFormLabel;
            this.power.DecimalPlaces = -1;
            this.power.Exclusive = false;
            this.power.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.power.ForeColor = System.Drawing.Color.Navy;
            this.power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.power, "power");
            this.power.Name = "power";
            this.power.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.power.Offline = false;
            this.power.TabIndex = 74;
            this.power.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.power.WordWrap = false;
            // 
            // powerLed
            // 
            resources.ApplyResources(this.powerLed, "powerLed");
            this.powerLed.Mode = Talrelor.DALLENOR.LED.Mode.Off;
            this.powerLed.Name = "powerLed";
            this.powerLed.TabIndex = 170;
            // 
            // statusLed
            // 
            resources.ApplyResources(this.statusLed, "statusLed");
            this.statusLed.Mode = Talrelor.DALLENOR.LED.Mode.Off;
            this.statusLed.Name = "statusLed";
            this.statusLed.TabIndex = 170;
            // 
            // alarmText
            // 
            this.alarmText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.alarmText.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StyleForm;
            this.alarmText.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StyleFormSubtitle;
            this.alarmText.DecimalPlaces = -1;
            this.alarmText.Exclusive = false;
            this.alarmText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.alarmText.ForeColor = System.Drawing.Color.Red;
            this.alarmText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.alarmText, "alarmText");
            this.alarmText.Name = "alarmText";
            this.alarmText.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.alarmText.Offline = false;
            this.alarmText.TabIndex = 169;
            this.alarmText.WordWrap = false;
            // 
            // stateText
            // 
            this.stateText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.stateText.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.StyleForm;
            this.stateText.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.StyleFormMediumBold;
            this.stateText.DecimalPlaces = -1;
            this.stateText.Exclusive = false;
            this.stateText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.stateText.ForeColor = System.Drawing.Color.Navy;
            this.stateText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.stateText, "stateText");
            this.stateText.Name = "stateText";
            this.stateText.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
            this.stateText.Offline = false;
            this.stateText.TabIndex = 168;
            this.stateText.WordWrap = false;
            // 
            // alarmHelp
            // 
            this.alarmHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.alarmHelp.Image = ((System.Drawing.Image)(resources.GetObject("alarmHelp.Image")));
            this.alarmHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.alarmHelp, "alarmHelp");
            this.alarmHelp.Name = "alarmHelp";
            this.alarmHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.alarmHelp.TabIndex = 171;
            this.alarmHelp.TabStop = false;
            this.alarmHelp.Visible = false;
            this.alarmHelp.Click += new System.EventHandler(this.alarmHelp_Click);
            // 
            // SampleManagerTopForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.alarmHelp);
            this.Controls.Add(this.alarmText);
            this.Controls.Add(this.stateText);
            this.Controls.Add(this.ledPanel);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.sampleManagerPlot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            resources.ApplyResources(this, "$this");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SampleManagerTopForm";
            this.Deactivate += new System.EventHandler(this.AutosamplerForm_Deactivate);
            this.Load += new System.EventHandler(this.AutosamplerForm_Load);
            this.Activated += new System.EventHandler(this.AutosamplerForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pressureUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.injectorValve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnTempBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleTempBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ambientTempBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.injectionCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPanel)).EndInit();
            this.ledPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.autosamplerState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.powerLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        #region Localization

        /// <summary>
        /// Called on every activation, so the units label follows any change to
        /// Globals.PressureUnits made while the form was hidden.
        /// </summary>
        private void LocalizePressureUnits()
        {
			// Localized pressure units to match the current login 
			pressureUnits.Text = Globals.PressureUnits;
		}
        #endregion Localization

        #region Event handlers
        private void OnMenuItemClickedSMRearPanel(object sender, EventArgs e)
        {
            SMRearPanel rearPanelDialog = new SMRearPanel(iRemoteSM);
            rearPanelDialog.ShowDialog();
        }

        /// <summary>
        /// Fills the module information dialog from the autosampler configuration XML and the
        /// version data that SMGlobals.Compat gives for this instrument name. A null or empty
        /// configuration leaves serial, firmware and checksum blank. A configuration that lacks one
        /// of the four elements throws a NullReferenceException when InnerText is read.
        /// </summary>
        private void OnMenuItemClickedASInfo(Object sender, System.EventArgs e)
        {
            string serialNumber = "";
            string firmware = "";
            string iepDate = "";
            string icsVersion = "";

            // FYI- Based on due diligence efforts, <AutosamplerName>serial number</AutosamplerName>
            //      coming from iRemote.AutosamplerInfo, is not used.
            //      It has been agreed that we do not need the rest of the names as well.

            // get xml string from iRemote
            string configXml = iRemoteSM.AutosamplerConfig;

            // parse xml string
            if ((null != configXml) && ("" != configXml))
            {
                XmlDocument config = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities referenced by
                // the configuration string.
                config.XmlResolver = null;
                config.LoadXml(configXml);
                XmlNode node = config.DocumentElement;

                serialNumber = node["SerialNumber"].InnerText;
                firmware = node["FirmwareVersion"].InnerText;
                // The Checksum element is the one passed to the dialog as its iepDate argument.
                iepDate = node["Checksum"].InnerText;
                icsVersion = node["IcsVersion"].InnerText;
            }

            // get library version info
            string clientVersion = SMGlobals.Compat(iRemoteSM.Name).ClientVersion;
            string serverVersion = SMGlobals.Compat(iRemoteSM.Name).ServerVersion;

            // build dialog information
            ModuleInformation moduleInformationDialog = new ModuleInformation(serialNumber, firmware, iepDate, clientVersion, serverVersion);
            // The caption is set after construction, so it replaces whatever title
            // ModuleInformation gives itself.
            moduleInformationDialog.Text = Resources.GetString("SMTopForm_ModuleInfoCaption");

            // display dialog...
            if (moduleInformationDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // set the serial number, if it has changed
                iRemoteSM.SetSerialNumber(moduleInformationDialog.NewSerialNumber);
            }
        }

        /// <summary>
        /// Runs on every activation. InitializeConsoleForm does its full setup only the first time,
        /// and later calls just refresh the pressure conversion. The plot and polling are then
        /// re-enabled, the units label is relocalized and F1 is pointed at the sample temperature
        /// topic.
        /// </summary>
        private void AutosamplerForm_Activated(object sender, System.EventArgs e)
        {
            InitializeConsoleForm();
            sampleManagerPlot.EnableUpdates = true;
            realtimeThread.EnableUpdates = true;
            LocalizePressureUnits();

            // Turn on the context sensetive help
            F1HelpFilter.SetHelpID(this, SampleManagerTopForm.helpFile, @"Preparing_the_Sample_Manager/setting_the_sample_temperature.htm");
        }

        /// <summary>
        /// Stops plot redraws and status polling while another form is active and restores the
        /// default F1 help target. AutosamplerForm_Activated reverses all three steps.
        /// </summary>
        private void AutosamplerForm_Deactivate(object sender, System.EventArgs e)
        {
            sampleManagerPlot.EnableUpdates = false;
            realtimeThread.EnableUpdates = false;
            F1HelpFilter.SetDefaultHelpID();
        }

        /// <summary>
        /// Public entry point that the form's own Activated handler calls. The first call records
        /// initialization, then wires the plot when a remote handle exists. Later calls only push
        /// the current pressure units and conversion factor to the plot.
        /// </summary>
        public void InitializeConsoleForm()
        {
            if (!initialized)
            {
                initialized = true;
                InitializeRemoting();
                // The identity's instrument type is only a fallback; it is replaced by the
                // module's own AutosamplerName when a remote handle exists.
                string autosamplerName = identityInfo.InstrumentType;
                if (iRemoteSM != null)
                {
                    autosamplerName = iRemoteSM.AutosamplerName;
                    // FullMenu is turned off on the plot because the form's own menu supplies plot
                    // properties, save and print.
                    sampleManagerPlot.FullMenu = false;
                    // The plot gets one channel name, the autosampler name, plus the current
                    // pressure units and conversion factor.
                    sampleManagerPlot.Initialize(Globals.Remote, new string[] { autosamplerName }, Globals.PressureUnits, Globals.PressureConversionFactor);
                    sampleManagerPlot.ZoomChanged += new StatusPlot.ZoomChangedEventHandler(sampleManagerPlot_ZoomChanged);
                    // Called once by hand so the zoom buttons match the initial zoom depth. At
                    // depth 0 both FullView and ZoomOut start disabled.
                    sampleManagerPlot_ZoomChanged(sampleManagerPlot, EventArgs.Empty);
                }
            }
            else
            {
                // Every activation after the first reapplies the pressure settings, so a units
                // change made elsewhere appears on the plot.
                sampleManagerPlot.SetPressureConversion(Globals.PressureUnits, Globals.PressureConversionFactor);
            }
        }

        private void InitializeRemoting()
        {

        }

        private void AutosamplerForm_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Runs once per poll with the object produced by realtimeThread_RealTimeThreadEvent. The
        /// handler updates the toolbar and offline state, then parses the status XML and writes
        /// temperatures, state text, alarms, pressure, valve, lights and trap flags. Everything
        /// sits in one try block, so a missing element or bad value stops the update at that point.
        /// Fields already written keep their new values, later ones keep the previous poll's, and
        /// the exception is logged.
        /// </summary>
        private void realtimeThread_DisplayStatusDataEvent(object statusObject)
        {
            try
            {
                // The identity's filename root selects the enumeration table used for the motor
                // current and injection valve lookups below.
                string systemSignature = identityInfo.FilenameRoot;
                Globals.ManageFlowButtons(this, toolbar);
                // Offline is taken from IsOnLine directly rather than from the XML, so it is set
                // even when the status object is null.
                this.Offline = !iRemoteSM.IsOnLine;
                
                // Image index 1 marks live plotting and 0 marks paused. realtimeUpdate_Click only
                // flips the plot flag, and the image follows on the next poll.
                toolbar.SetButtonImage(ConsoleToolBar.ToolButton.RealtimeModeOn,
                    sampleManagerPlot.EnableUpdates ? 1 : 0);
                toolbar.EnableButton(ConsoleToolBar.ToolButton.RealtimeModeOn, !this.Offline);

                // A null status object sends the code to the else branch at the end, which turns
                // both LEDs off.
                if (statusObject != null)
                {
                    // A status object that is not a string throws InvalidCastException here; the
                    // catch below logs it.
                    string statusXML = (string)statusObject;
                    if (statusXML != null)
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.LoadXml(statusXML);
                        XmlNode node = doc.DocumentElement;

                        // Read now but used only in the error branch, for the alarm text and
                        // TypeValue.
                        XmlNode ledAlarm = node["LedAlarm"];

                        // Boolean elements are compared with this exact lowercase literal, so
                        // "True" or "TRUE" counts as false.
                        string onStr = "true";

                        // LED bar
                        SetLeds(this, doc, powerLed, statusLed);
 
                        // Exclusive handling
                        if (!this.Offline)
                            this.Exclusive = ((node["IsExclusive"].InnerText) == onStr);

                        // Temperature display data
                        bool hasHeater = iRemoteSM.HasColumnHeater;
                        // Without a column heater, the column temperature, set point and both of
                        // their caption labels are hidden. SetColumnTemperature also refuses to
                        // open in that case.
                        columnTempBox.Visible = hasHeater;
                        columnBox.Visible = hasHeater;
                        label23.Visible = hasHeater;
                        label30.Visible = hasHeater;

                        columnTempBox.Text = node["ColumnTemperatureDegC"].InnerText;
                        sampleTempBox.Text = node["SampleTemperatureDegC"].InnerText;

                        // The localized off enumeration decides what each set point box shows. If
                        // the state equals it, that off text itself is displayed; otherwise the
                        // numeric set point replaces it. The set point dialogs later prefill from
                        // these boxes, which lets their off check recognise the value.
                        string offString = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
                        string tempString = node["ColumnTempState"].InnerText;
                        if (tempString != offString)
                            tempString = node["ColumnTempSetPointDegC"].InnerText;
                        columnBox.TruncatedText = tempString;

                        tempString = node["SampleTempState"].InnerText;
                        if (tempString != offString)
                            tempString = node["SampleTempSetPointDegC"].InnerText;
                        sampleBox.TruncatedText = tempString;
                        
                        // State data display
                        string smState = node["State"].InnerText;
                        // The state names are localized enumeration strings. smState is matched
                        // against them by exact string equality, and a value matching none of them
                        // falls to the final else branch.
                        string systemError = Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
                        string systemTransitioning = Resources.GetICSEnumeration("tSystemState", "SystemStateGettingReady_2");
                        string systemActive = Resources.GetICSEnumeration("tSystemState", "SystemStateRunning_4");
                        string systemInitializing = Resources.GetICSEnumeration("tSystemState", "SystemStateInitializing_0");
                        string systemIdle = Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1");

                        string smFunction = node["Function"].InnerText;
                        string smFunctionTextID = node["FunctionTextID"].InnerText;
                        string tableValueFID_MOTORCURRENTDISABLED = AcquityResources.GetICSEnumeration(systemSignature, "tFunctionTextID", "FidState_MotorCurrentDisabled_74");
                        // Recomputed on every poll. Once the module reports another FunctionTextID
                        // the flag clears, and the Disable Motors item loses its check mark on its
                        // next update.
                        isSMMotorCurrentDisabled = smFunctionTextID == tableValueFID_MOTORCURRENTDISABLED;
                        string smInjectionValveState = node["InjectionValveState"].InnerText;

                        string tableValueInjectionValveParkedFL = AcquityResources.GetICSEnumeration(systemSignature, "tFunctionTextID", "FidState_InjValveParked_73");
                        isSMInjectValveParkedFL = smFunctionTextID == tableValueInjectionValveParkedFL;

                        string TableValue_INJECTIONVALVELOAD = AcquityResources.GetICSEnumeration(systemSignature, "tInjectionValveState", "InjectionValveLoad_2");
                        // The XY parked flag depends only on the valve state, while the FL flag
                        // depends on the function text. Both are refreshed on every poll, whatever
                        // the product.
                        isSMInjectValveParkedXY = (smInjectionValveState == TableValue_INJECTIONVALVELOAD);

                        // For the error state, a non-empty alarm text is shown with its help icon.
                        // Otherwise the generic error text is shown and the icon is hidden. In
                        // both cases the state line shows the raw error state string.
                        if (smState == systemError)
                        {
                            if (ledAlarm["Text"].InnerText != "")
                            {
                                alarmText.TruncatedText = ledAlarm["Text"].InnerText;
                                //Set alarmID only if the connected instrument uses 'TypeValue' based alarm ids.
                                alarmID = (SMGlobals.IsServer140(iRemoteSM.Name)) ? -1 : System.Convert.ToInt16(ledAlarm["TypeValue"].InnerText);
                                alarmHelp.Visible = true;
                            }
                            else
                            {
                                alarmText.TruncatedText = Resources.GetString("SMTopForm_SMError");
                                alarmHelp.Visible = false;
                            }

                            // The state line shows the raw state string itself, and the alarm line
                            // carries the detail.
                            stateText.TruncatedText = smState;

                        }
                        else if ((smState == systemTransitioning)
                            || (smState == systemActive))
                        {
                            // While getting ready or running, any function other than Inject is
                            // shown as "Function: detail". During an injection only the detail
                            // text is shown, and any alarm line is cleared.
                            if (smFunction != Resources.GetICSEnumeration("tFunction", "Fid_Inject_1001"))
                            {
                                stateText.TruncatedText = smFunction + ": " + smFunctionTextID;
                            }
                            else
                            {
                                stateText.TruncatedText = smFunctionTextID;
                            }

                            alarmText.TruncatedText = "";
                            alarmHelp.Visible = false;
                        }
                        else if (smState == systemInitializing)
                        {
                            // During initialization only the function detail is shown, and the
                            // alarm line and help icon are cleared.
                            stateText.TruncatedText = smFunctionTextID;
                            alarmText.TruncatedText = "";
                            alarmHelp.Visible = false;
                        }
                        else if (smState == systemIdle)
                        {
                            // While idle the state line stays empty unless the module is waiting
                            // on the door; only then is "Function: detail" shown.
                            if (node["FunctionTextID"].InnerText == Resources.GetICSEnumeration("tFunctionTextID", "FidState_WaitDoor_10"))
                            {
                                stateText.TruncatedText = node["Function"].InnerText + ": " + node["FunctionTextID"].InnerText;
                            }
                            else
                                stateText.TruncatedText = "";
                            alarmText.TruncatedText = "";
                            alarmHelp.Visible = false;
                        }
                        else
                        {
                            // A state matching none of the known enumerations is shown as it is,
                            // with the alarm line cleared.
                            alarmText.TruncatedText = "";
                            stateText.TruncatedText = smState;
                            alarmHelp.Visible = false;
                        }

                        // Sample manager specific data                      
                        pressureBox.Text = Globals.LocalizePressure(node["SamplePressurePsi"].InnerText);
                        ambientTempBox.Text = node["AmbientTemperatureDegC"].InnerText;
                        injectorValve.TruncatedText = node["InjectionValveState"].InnerText;

                        // The counter control reads its value through its own RemoteSM, not from
                        // this XML.
                        injectionCount.UpdateControl();
                        if (node["IsChamberLightOn"].InnerText == onStr && node["IsSpotLightOn"].InnerText == onStr)
                            lightsOn = true;
                        else
                            lightsOn = false;
                        // The sample location string is shown as reported, truncated to fit the
                        // label.
                        label2.TruncatedText = node["SampleLocation"].InnerText;
                       
                        // Only on systems flagged as nano, and only when TrapValvePresent is
                        // exactly "true", is the global IsTrapping value updated. It becomes true
                        // when TrapValveState is exactly "On"; otherwise the previous value stays.
                        bool isNano = SystemParameters.ToBool("IsNano");

                        if (isNano)
                        {
                            String trappingAvailable = node["TrapValvePresent"].InnerText;
                            bool hasTrappingInformation = (trappingAvailable == "true") ? true : false;

                            if (hasTrappingInformation)
                            {
                                bool sysTrapping = (node["TrapValveState"].InnerText == "On");
                                SystemParameters.SetValue("IsTrapping", sysTrapping);
                            }
                        }                       
                    }
                }
                else
                    SetLeds(this, null, powerLed, statusLed);
            }
            catch (Exception e)
            {
                // The failure is logged and the screen simply shows older data until a later poll
                // parses cleanly.
                TraceLog.WriteException(e);
            }
        }

        private void ASToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
        }

        /// <summary>
        /// Supplies the status object for one poll. statusObject is set to null first, so every
        /// path, including a failure, returns a value to the thread.
        /// </summary>
        private void realtimeThread_RealTimeThreadEvent(out object statusObject)
        {
            statusObject = null;
            try
            {
                if (iRemoteSM != null)
                {
                    // The status XML is read before the online check. When the module is offline
                    // the fetched status is still returned, and the exception raised next only
                    // adds a log entry.
                    statusObject = iRemoteSM.AutosamplerStatusXml;
                    if (!this.iRemoteSM.IsOnLine)
                    {
                        Exception AcquityError = new Exception("Autosampler Error");

                        throw AcquityError;
                    }
                }
            }
            catch (Exception e)
            {
                TraceLog.WriteException(e);
            }
        }
        #endregion Event handlers

        #region Utilites
        /// <summary>
        /// Builds the sample temperature prompt with a default range of 4 to 40 degrees C and
        /// OffIsZero set. Because it is static it uses the shared helpFile, so it depends on a form
        /// having been constructed first.
        /// </summary>
        internal static ParameterForm GetSampleTemperatureForm()
        {
            ParameterForm f = new ParameterForm(SampleManagerTopForm.helpFile, @"Preparing_the_Sample_Manager/setting_the_sample_temperature.htm");
            f.OffIsZero = true;
            f.Prompt = Resources.GetString("SM_SampleTemperature");
            f.Units = Resources.GetString("SM_DegreeC");
            f.Minimum = 4;
            f.Maximum = 40;

            return f;
        }

        /// <summary>
        /// Opens the sample set point dialog only while the module is online and prefills it with
        /// the displayed set point, which may be the off text. On OK, off gives a temperature of 0
        /// and anything else is parsed with the shared numeric format. Text that does not parse
        /// throws from Convert.ToSingle, and nothing here catches it.
        /// </summary>
        private void SetSampleTemperature(object sender, System.EventArgs e)
        {
            if (iRemoteSM.IsOnLine)
            {
                ParameterForm dlg = CoreSMFormManager.GetSampleTemperatureForm(SampleManagerTopForm.helpFile);
                float temp = -1;
                string offValue = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
                dlg.Setting = sampleBox.Text;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (dlg.Setting.ToLower() == offValue.ToLower())
                    {
                        dlg.Setting = offValue;
                        temp = 0;
                    }
                    else
                    {
                        temp = Convert.ToSingle(dlg.Setting, AcquityResources.NumericFormat);
                    }

                    // The heater is switched on only for a positive temperature. For example, "25"
                    // gives temp 25 and SetSampleTemp(true, 25), while the off text gives temp 0
                    // and SetSampleTemp(false, 0).
                    bool on = dlg.Setting.ToLower() != offValue && temp > 0;
                    iRemoteSM.SetSampleTemp(on, temp);
                }
            }
        }

        /// <summary>
        /// Builds the column temperature prompt with no help file and a default range of 4 to 65
        /// degrees C. SetColumnTemperature replaces these limits with the module's own.
        /// </summary>
        internal static ParameterForm GetColumnTemperatureForm()
        {
            ParameterForm f = new ParameterForm(null, @"Preparing_the_System/Column_Considerations/setting_the_column_temperature.htm");
            f.Prompt = Resources.GetString("SM_ColumnTemperature");
            f.OffIsZero = true;
            f.Units = Resources.GetString("SM_DegreeC");
            f.Minimum = 4;
            f.Maximum = 65;

            return f;
        }

        /// <summary>
        /// Does nothing unless the module is online and has a column heater, matching the status
        /// handler, which hides these controls without a heater.
        /// </summary>
        private void SetColumnTemperature(object sender, System.EventArgs e)
        {
            if (iRemoteSM.IsOnLine && iRemoteSM.HasColumnHeater)
            {
                ParameterForm dlg = GetColumnTemperatureForm();
                // The module's own column heater limits override the defaults from
                // GetColumnTemperatureForm before the dialog opens.
                dlg.Minimum = this.iRemoteSM.MinColumnHeaterTemp;
                dlg.Maximum = this.iRemoteSM.MaxColumnHeaterTemp;
                float temp = -1;
                string offValue = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
                dlg.Setting = columnBox.Text;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (dlg.Setting.ToLower() == offValue.ToLower())
                    {
                        dlg.Setting = offValue;
                        temp = 0;
                    }
                    else
                    {
                        temp = Convert.ToSingle(dlg.Setting, AcquityResources.NumericFormat);
                    }

                    // Same rule as the sample set point: only a positive temperature switches the
                    // column heater on.
                    bool on = dlg.Setting.ToLower() != offValue && temp > 0;
                    iRemoteSM.SetColumnTemp(on, temp);
                }
            }
        }
        #endregion Utilites

        #region Menu

        #region SampleManager Menu

        /// <summary>
        /// Builds the Control, Configure, Maintain and Troubleshoot menus once, then appends the
        /// shared service and help menus and adds the menu control to f. Which items exist depends
        /// on the product ID read once at the start of the Configure section. Whether an item is
        /// enabled, visible, checked or relabelled is decided each time its Update handlers run,
        /// from the remote interface and the flags cached by the status handler.
        /// </summary>
        public override Crownwood.DotNetMagic.Menus.MenuControl AddMenu(Form f)
        {
            Crownwood.DotNetMagic.Menus.MenuControl smMainMenu = Globals.CreateMenu();

            // SM Menu
            Crownwood.DotNetMagic.Menus.MenuCommand smMenu = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuControl"));
            smMainMenu.MenuCommands.Add(smMenu);

                // SM Menu items
                Crownwood.DotNetMagic.Menus.MenuCommand prime, wash, lights, reset;
                // The lights item starts with the turn-on text. controlLights_Update relabels it
                // from lightsOn, so its text always reflects the last polled state.
                smMenu.MenuCommands.AddRange(new Crownwood.DotNetMagic.Menus.MenuCommand[] { 
				    prime = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuPrimeSyringes")),
				    wash = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SM_WashNeedle")),
				    lights = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SM_TurnLightsOn")),
				    new Crownwood.DotNetMagic.Menus.MenuCommand("-"),
				    reset = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SM_ResetSM")) });


                // SM Menu event handlers
                prime.Click  += new System.EventHandler(controlPrime_Click);
                wash.Click += new System.EventHandler(controlWashNeedle_Click);
                reset.Click += new System.EventHandler(controlReset_Click);
                lights.Click += new System.EventHandler(controlLights_Click);

                prime.Update += new System.EventHandler(MenuItemAvailable);
                wash.Update  += new System.EventHandler(MenuItemAvailable);
                // Two Update handlers run on the lights item: one enables it only while online,
                // the other sets its text.
                lights.Update  += new System.EventHandler(LightsMenuItemOnlineOffline);
                lights.Update += new System.EventHandler(controlLights_Update);
                // Reset is greyed out while the form's Exclusive flag, refreshed by the status
                // handler while online, is set.
                reset.Update += new System.EventHandler(MenuItemNotExclusive);

            // Configure Menu
            Crownwood.DotNetMagic.Menus.MenuCommand configMenu = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuConfigure"));
            smMainMenu.MenuCommands.Add(configMenu);

                // Configure menu items
                Crownwood.DotNetMagic.Menus.MenuCommand sv, preheater, sampleOrganizer, preferences, moduleInfo, plotProps, numericReferencing, plateSetup;
                configMenu.MenuCommands.Add(sv = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuVolumes")));
                // The product ID defaults to the XY value, and if the compatibility lookup throws,
                // the menus are built as for that product. maintainParkInjectValve_Update uses the
                // same fallback.
                ServerLibEnum.ProductId productID = ServerLibEnum.ProductId.RMT_SM_XY_PID;
                try
                {
                     productID = SMGlobals.Compat(iRemoteSM.Name).ProductID;
                }
                catch
                {
                }
                // The preheater item appears only when the module has a column heater and its
                // product ID is one of the two FL variants, excluding the nano FL.
                if (iRemoteSM.HasColumnHeater &&
                   ((productID == ServerLibEnum.ProductId.RMT_CPSM_FL_PID) ||
                   (productID == ServerLibEnum.ProductId.RMT_CPSM_BIO_FL_PID)))
                    configMenu.MenuCommands.Add(preheater = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuPreheater"), new System.EventHandler(preheater_Click)));
                // The plate setup and numeric referencing items exist only when Globals marks the
                // data system as a non-native one.
                if (Globals.IsNonTalrelorDataSystem)
                {
                    configMenu.MenuCommands.Add(plateSetup = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuPlateSetup"), new System.EventHandler(configPlates_Click)));
                    configMenu.MenuCommands.Add(numericReferencing = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuNumericReferencing"), new System.EventHandler(configNumericReferencing_Click)));
                }
                // Every product except the XY nano gets the sample organizer item, enabled only
                // while the module is available.
                if(!(productID == ServerLibEnum.ProductId.RMT_SM_XY_NANO_PID))
                { 
                    configMenu.MenuCommands.Add(sampleOrganizer = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuSampleOrganizer")));
                    sampleOrganizer.Update += new System.EventHandler(MenuItemAvailable);
                    sampleOrganizer.Click += new System.EventHandler(configOptions_Click);
                }
                // The XY product gets the basic preferences dialog; every other product gets the
                // extended one with light and defrost settings.
                if (productID == ServerLibEnum.ProductId.RMT_SM_XY_PID)
                {
                    configMenu.MenuCommands.Add(preferences = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuPreferences"), new System.EventHandler(preferences_Click)));
                }
                else
                {
                    configMenu.MenuCommands.Add(preferences = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuPreferences"), new System.EventHandler(preferencesExtension_Click)));
                }
                configMenu.MenuCommands.Add(new Crownwood.DotNetMagic.Menus.MenuCommand("-"));
                configMenu.MenuCommands.Add(moduleInfo = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuModuleInfo")));
                // When AddMenu is called from the constructor, f is this form, so the plot
                // properties item is always added there.
                if (f is SampleManagerTopForm)
                {
                    configMenu.MenuCommands.Add(plotProps = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuPlotProperties"), new System.EventHandler(this.sampleManagerPlot.MenuClickPlotProperties)));
                }

                // Configure event handlers
                sv.Click  += new System.EventHandler(volumes_Click);
                sv.Update += new System.EventHandler(MenuItemAvailable);
                moduleInfo.Click += new System.EventHandler(this.OnMenuItemClickedASInfo);


            // Maintain Menu
            Crownwood.DotNetMagic.Menus.MenuCommand maintainMenu = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuMaintain"));
            smMainMenu.MenuCommands.Add(maintainMenu);

                // Maintain submenu items
                Crownwood.DotNetMagic.Menus.MenuCommand charMenu = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuCharacterize"));
                maintainMenu.MenuCommands.Add(charMenu);

                Crownwood.DotNetMagic.Menus.MenuCommand replMenu = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuReplace"));
                maintainMenu.MenuCommands.Add(replMenu);

                Crownwood.DotNetMagic.Menus.MenuCommand calibrateTrayMenu = null;
                Crownwood.DotNetMagic.Menus.MenuCommand calibrateNeedle = null;

                // The tray calibration and needle teaching items exist only on the three FL
                // product IDs. Teach needle is hidden unless service mode is on.
                if (productID == ServerLibEnum.ProductId.RMT_CPSM_FL_PID ||
                    productID == ServerLibEnum.ProductId.RMT_CPSM_BIO_FL_PID ||
                    productID == ServerLibEnum.ProductId.RMT_CPSM_NANO_FL_PID)
                {
                    maintainMenu.MenuCommands.Add(calibrateTrayMenu = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuCalTray")));
                    maintainMenu.MenuCommands.Add(calibrateNeedle = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("MenuTeachNeedle_Rotary")));
                    calibrateNeedle.Update += new System.EventHandler(this.MenuItemOnlineOfflineServiceOnly);
                }

                Crownwood.DotNetMagic.Menus.MenuCommand calibrateZ;

                maintainMenu.MenuCommands.Add(calibrateZ = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuCalibrateZ")));
                maintainMenu.MenuCommands.Add(new Crownwood.DotNetMagic.Menus.MenuCommand("-"));

                Crownwood.DotNetMagic.Menus.MenuCommand leakMenu = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuLeakTest"));
                maintainMenu.MenuCommands.Add(leakMenu);

                Crownwood.DotNetMagic.Menus.MenuCommand backPressure;
                maintainMenu.MenuCommands.Add(backPressure = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuBackPressure")));

                // Characterize submenu items
                Crownwood.DotNetMagic.Menus.MenuCommand calibrateSystemVolume, calibrateNeedleSeal;
                charMenu.MenuCommands.AddRange(new Crownwood.DotNetMagic.Menus.MenuCommand[] {
					calibrateSystemVolume = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuCharVolumes")),
					calibrateNeedleSeal = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SM_NeedleSeal"))});

                // Replace submenu items
                Crownwood.DotNetMagic.Menus.MenuCommand replaceSampleSyringe, replaceWashSyringes, replaceNeedle;
                replMenu.MenuCommands.AddRange(new Crownwood.DotNetMagic.Menus.MenuCommand[] {
					replaceSampleSyringe = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuReplaceSampleSyringe")),
					replaceWashSyringes = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuReplaceWashSyringes")),
					replaceNeedle = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_Needle"))});

                // Leak submenu items
                Crownwood.DotNetMagic.Menus.MenuCommand syringeLeak, needlePLUNGERLeak, seal2;
                leakMenu.MenuCommands.AddRange(new Crownwood.DotNetMagic.Menus.MenuCommand[] {
					syringeLeak = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuSampleSyringeLeak")),
					needlePLUNGERLeak = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuWashSyringeLeak")),
					seal2 = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SM_NeedleSeal"))});

                // Other Maintenance items
                Crownwood.DotNetMagic.Menus.MenuCommand disableMotors;
                Crownwood.DotNetMagic.Menus.MenuCommand parkInjectValve;
                Crownwood.DotNetMagic.Menus.MenuCommand defrost = null;
                Crownwood.DotNetMagic.Menus.MenuCommand resetInjectCounter, createLogEntry, maintSummary;

                // The two branches add the same items except that the FL products get no Defrost.
                // defrost stays null for them, which the null check further down depends on.
                switch (productID)
                {
                    case ServerLibEnum.ProductId.RMT_CPSM_FL_PID:
                    case ServerLibEnum.ProductId.RMT_CPSM_BIO_FL_PID:
                    case ServerLibEnum.ProductId.RMT_CPSM_NANO_FL_PID:
                        maintainMenu.MenuCommands.AddRange(new Crownwood.DotNetMagic.Menus.MenuCommand[] {
	    			        new Crownwood.DotNetMagic.Menus.MenuCommand("-"),
	    			        disableMotors = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuDisableMotors")),
	    			        parkInjectValve = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuParkInjValve")),
	    			        new Crownwood.DotNetMagic.Menus.MenuCommand("-"),
                            resetInjectCounter = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuResetInjCount")),
	    			        createLogEntry = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuCreateLogEntry")),
                            maintSummary = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MaintenanceSummary"))
                        });
                        break;
                    default:
                        maintainMenu.MenuCommands.AddRange(new Crownwood.DotNetMagic.Menus.MenuCommand[] {
    	    			    new Crownwood.DotNetMagic.Menus.MenuCommand("-"),
    	    			    disableMotors = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuDisableMotors")),
    	    			    parkInjectValve = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuParkInjValve")),
    	    			    defrost = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuDefrost")),
    	    			    new Crownwood.DotNetMagic.Menus.MenuCommand("-"),
                            resetInjectCounter = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuResetInjCount")),
    	    			    createLogEntry = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuCreateLogEntry")),
                            maintSummary = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MaintenanceSummary")) 
                        });
                        break;
                }

                // Maintain event handlers
                charMenu.Update += new System.EventHandler(MenuItemAvailable);
                replMenu.Update += new System.EventHandler(MenuItemAvailable);
                leakMenu.Update += new System.EventHandler(MenuItemAvailable);
                // calibrateNeedle is created together with calibrateTrayMenu, so checking one
                // covers both. The tray item ends up enabled by availability and visible only in
                // service mode.
                if (calibrateTrayMenu != null)
                {
                    calibrateTrayMenu.Click += new System.EventHandler(maintainCalTray_Click);
                    calibrateTrayMenu.Update += new System.EventHandler(MenuItemAvailable);
                    calibrateTrayMenu.Update += new System.EventHandler(MenuItemOnlineOfflineServiceOnly);

                    calibrateNeedle.Click += new System.EventHandler(maintainTeachNeedle_Click);
                    calibrateNeedle.Update += new System.EventHandler(MenuItemAvailable);
                }
                calibrateZ.Click += new System.EventHandler(maintainCalNeedleZ_Click);
                calibrateZ.Update += new System.EventHandler(MenuItemAvailable);

                calibrateNeedleSeal.Update += new System.EventHandler(MenuItemAvailable);
                calibrateNeedleSeal.Click += new System.EventHandler(maintainCalSeal_Click);

                replaceSampleSyringe.Update += new System.EventHandler(MenuItemAvailable);
                replaceNeedle.Update += new System.EventHandler(MenuItemAvailable);
                // Both Update handlers run on this item: availability sets Enabled and the cached
                // motor flag sets Checked.
                disableMotors.Update += new System.EventHandler(MenuItemAvailable);
                disableMotors.Update += new System.EventHandler(maintainDisableMotors_Update);
                parkInjectValve.Update += new System.EventHandler(MenuItemAvailable);
                parkInjectValve.Update += new System.EventHandler(maintainParkInjectValve_Update);

                replaceSampleSyringe.Click += new System.EventHandler(maintainChangeSampleSyringe_Click);
                replaceNeedle.Click += new System.EventHandler(maintainChangeNeedle_Click);
                disableMotors.Click += new System.EventHandler(maintainDisableMotors_Click);
                parkInjectValve.Click += new System.EventHandler(maintainParkInjectValve_Click);

                syringeLeak.Update += new System.EventHandler(MenuItemAvailable);
                syringeLeak.Click += new System.EventHandler(maintainSampSyrStaticTest_Click);
                seal2.Update += new System.EventHandler(MenuItemAvailable);
                seal2.Click += new System.EventHandler(maintainNeedleSealStaticTest_Click);
                backPressure.Update += new System.EventHandler(MenuItemAvailable);
                backPressure.Click += new System.EventHandler(maintainBackPressRegTest_Click);

                calibrateSystemVolume.Update += new System.EventHandler(MenuItemAvailable);
                calibrateSystemVolume.Click += new System.EventHandler(calibrateSysVol_Click);
                replaceWashSyringes.Update += new System.EventHandler(MenuItemAvailable);
                replaceWashSyringes.Click += new System.EventHandler(maintainChangeWashSyringes_Click);

                needlePLUNGERLeak.Update += new System.EventHandler(MenuItemAvailable);
                needlePLUNGERLeak.Click += new System.EventHandler(maintainWashSyrStaticTest_Click);

                if (defrost != null)
                {
                    defrost.Update += new System.EventHandler(MenuItemAvailable);
                    defrost.Click += new System.EventHandler(maintainDefrost_Click);
                }

                // The inject counter reset needs only an online module, not an available one. The
                // log entry and maintenance summary items have no Update handler and stay enabled.
                resetInjectCounter.Update += new System.EventHandler(MenuItemOnlineOffline);
                resetInjectCounter.Click += new System.EventHandler(maintainresetInjectCounter_Click);
                createLogEntry.Click += new System.EventHandler(maintainAddLog_Click);
                maintSummary.Click += new System.EventHandler(maintenanceSummary_Click);

            // Troubleshooting
            Crownwood.DotNetMagic.Menus.MenuCommand tsMenu = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuTroubleshoot"));
            Crownwood.DotNetMagic.Menus.MenuCommand config, filePlot, printPlot;
            // The NVRAM reset item is created ahead of the branches because two of them share it,
            // and its handlers are attached once after the branches.
            Crownwood.DotNetMagic.Menus.MenuCommand resetNVRam = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("Menu_ResetNVRam"), new System.EventHandler(this.troubleshootResetNVRam_Click));
            Crownwood.DotNetMagic.Menus.MenuCommand rearPanel = null, teachNeedle = null, airSensor = null, heaterCoolerPM = null, heaterCoolerSD = null;
            smMainMenu.MenuCommands.Add(tsMenu);
            // The troubleshoot items depend on the product ID. FL products get air sensor, both
            // heater-cooler tests, NVRAM reset and plot save and print. XY products get rear
            // panel, XYZ teaching, air sensor, NVRAM reset and plot save and print. Any other
            // product ID gets rear panel, rotary teaching, air sensor and both heater-cooler
            // tests.
            if ((f is SampleManagerTopForm) &&
                ((productID == ServerLibEnum.ProductId.RMT_CPSM_FL_PID) ||
                (productID == ServerLibEnum.ProductId.RMT_CPSM_BIO_FL_PID) ||
                (productID == ServerLibEnum.ProductId.RMT_CPSM_NANO_FL_PID)))
            {
                tsMenu.MenuCommands.AddRange(new Crownwood.DotNetMagic.Menus.MenuCommand[] {
                    airSensor = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_CalAirSensor")),
                    heaterCoolerPM = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_HeaterCoolerUserCheck")),
                    heaterCoolerSD = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_HeaterCoolerServDiagTest")),
                    resetNVRam,
                    new Crownwood.DotNetMagic.Menus.MenuCommand("-"),
                    config = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_SavePlotFile"), new System.EventHandler(this.sampleManagerPlot.MenuClickSaveAs)),
                    new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_PrintPlot"), new System.EventHandler(this.print_Click)),
                    new Crownwood.DotNetMagic.Menus.MenuCommand("-")});
            }
            else if (f is SampleManagerTopForm && ((productID == ServerLibEnum.ProductId.RMT_SM_XY_PID || productID == ServerLibEnum.ProductId.RMT_SM_XY_NANO_PID)))
            {
                tsMenu.MenuCommands.AddRange(new Crownwood.DotNetMagic.Menus.MenuCommand[] {
                    rearPanel = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuRearPanel")),
                    teachNeedle = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuCalXYZp"),new System.EventHandler(this.troubleshootTeachNeedle_Click)),
                    airSensor = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_CalAirSensor")),
                    resetNVRam,
                    new Crownwood.DotNetMagic.Menus.MenuCommand("-"),
                    config = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_SavePlotFile"), new System.EventHandler(this.sampleManagerPlot.MenuClickSaveAs)),
                    new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_PrintPlot"), new System.EventHandler(this.print_Click)),
                    new Crownwood.DotNetMagic.Menus.MenuCommand("-")});
            }
            else
            {
                tsMenu.MenuCommands.AddRange(new Crownwood.DotNetMagic.Menus.MenuCommand[] {
                    rearPanel = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_MenuRearPanel")),
                    teachNeedle = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("MenuTeachNeedle_Rotary"),new System.EventHandler(this.troubleshootTeachNeedle_Click)),
                    airSensor = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_CalAirSensor")),
                    heaterCoolerPM = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_HeaterCoolerUserCheck")),
                    heaterCoolerSD = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SMTopForm_HeaterCoolerServDiagTest")),
                    new Crownwood.DotNetMagic.Menus.MenuCommand("-")});
            }
            // rearPanel and teachNeedle are always assigned in the same branches, so the rearPanel
            // check also guards teachNeedle.
            if (rearPanel != null)
            {
                rearPanel.Click += new System.EventHandler(this.OnMenuRearPanel);
                rearPanel.Update += new System.EventHandler(MenuItemAvailable);
            }
            if (rearPanel != null)
                teachNeedle.Update += new System.EventHandler(MenuItemAvailable);
            // Every branch assigns airSensor, so it needs no null check. Like the other
            // service-only items it is visible only in service mode and enabled only while
            // available.
            airSensor.Click += new System.EventHandler(this.troubleshootCalAirSensor_Click);
            airSensor.Update += new System.EventHandler(MenuItemOnlineOfflineServiceOnly);
            airSensor.Update += new System.EventHandler(MenuItemAvailable);
            // The heater-cooler items are null in the XY branch. When they exist, their enabled
            // state also requires SMGlobals.IsServer160 to be true for this instrument.
            if (heaterCoolerPM != null)
            {
                heaterCoolerPM.Click += new System.EventHandler(troubleshootHeaterCoolerUserCheck_Click);
                heaterCoolerPM.Update += new System.EventHandler(troubleshootHeaterCoolerMenuItemAvailable);
            }
            if (heaterCoolerSD != null)
            {
                heaterCoolerSD.Update += new System.EventHandler(MenuItemOnlineOfflineServiceOnly);
                heaterCoolerSD.Click += new System.EventHandler(troubleshootHeaterCoolerServDiagTest_Click);
                heaterCoolerSD.Update += new System.EventHandler(troubleshootHeaterCoolerMenuItemAvailable);  
            }
            resetNVRam.Update += new System.EventHandler(this.MenuItemOnlineOfflineServiceOnly);
            resetNVRam.Update += new System.EventHandler(this.MenuItemAvailable);
           
            Globals.AddServiceMenuItems(tsMenu);

            Globals.AddHelpMenu(smMainMenu);

            // The menu control is added to f's controls as well as returned; the constructor
            // stores the result in topMenu.
            f.Controls.Add(smMainMenu);
            return smMainMenu;
        }

        /// <summary>
        /// Submenu method to create SampleManagerSummaryDialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void maintenanceSummary_Click(object sender, System.EventArgs e)
        {
            // The form manager is looked up by instrument type and cast with as. A manager that
            // does not implement IMaintenanceReport simply produces no dialog.
            IMaintenanceReport reportSummary = Globals.GetFormManager(Identity.Info().InstrumentType) as IMaintenanceReport;
            if (reportSummary != null)
            {
                SummaryForm msg = new SummaryForm();
                msg.SetInstrumentCaption(iRemoteSM.Name);
                msg.SetData(reportSummary.DetailXml);
                msg.ShowDialog();
            }
        }
        private void configPlates_Click(object sender, System.EventArgs e)
        {
            PlateSetup p = new PlateSetup(iRemoteSM);

            p.ShowDialog();
        }
        private void configNumericReferencing_Click(object sender, System.EventArgs e)
        {
            NumericReferencing numericReferencingDialog = new NumericReferencing(iRemoteSM);

            numericReferencingDialog.ShowDialog();
        }
        
        /// <summary>
        /// WarnOnMissingVial defaults to true and is overwritten from the configuration when a
        /// remote handle exists; it is then sent back only on OK. An empty or malformed
        /// configuration string makes LoadXml throw, and nothing here catches it.
        /// </summary>
        void preferences_Click(object sender, System.EventArgs e)
        {
            SMPreferences smPreferences = new SMPreferences();
            smPreferences.WarnOnMissingVial = true;

            if (iRemoteSM != null)
            {
                //Get the WarnOnMissingVial value from config file
                string configXml = iRemoteSM.AutosamplerConfig;
                XmlDocument config = new XmlDocument();
                config.XmlResolver = null;
                config.LoadXml(configXml);
                smPreferences.WarnOnMissingVial = (config.DocumentElement["WarnOnMissingVial"].InnerText == "true");
            }

            if (smPreferences.ShowDialog() == DialogResult.OK)
            {
                bool warnOnMissingVial = smPreferences.WarnOnMissingVial;
                iRemoteSM.WarnOnMissingVial(warnOnMissingVial);
            }
        }

        /// <summary>
        /// ChamberLight must be present in the configuration, while EnableAutoDefrost is optional
        /// and stays true when missing. On OK only the vial warning and the light choice are
        /// written back by this method; the dialog also receives iRemoteSM through its constructor.
        /// </summary>
        void preferencesExtension_Click(object sender, System.EventArgs e)
        {
            SMPreferencesExtension smPreferences = new SMPreferencesExtension(iRemoteSM);
            smPreferences.WarnOnMissingVial = true;
            smPreferences.TurnLightOn = true;
            smPreferences.EnableAutoDefrost = true;

            if (iRemoteSM != null)
            {
                //Get the WarnOnMissingVial and ChamberLight  value from config file
                string configXml = iRemoteSM.AutosamplerConfig;
                XmlDocument config = new XmlDocument();
                config.XmlResolver = null;
                config.LoadXml(configXml);
                smPreferences.WarnOnMissingVial = (config.DocumentElement["WarnOnMissingVial"].InnerText == "true");
                smPreferences.TurnLightOn = (config.DocumentElement["ChamberLight"].InnerText == "true");
                if (config.DocumentElement["EnableAutoDefrost"] != null)
                    smPreferences.EnableAutoDefrost = (config.DocumentElement["EnableAutoDefrost"].InnerText == "true");
            }

            if (smPreferences.ShowDialog() == DialogResult.OK)
            {
                bool warnOnMissingVial = smPreferences.WarnOnMissingVial;
                iRemoteSM.WarnOnMissingVial(warnOnMissingVial);
                bool turnLightOn = smPreferences.TurnLightOn;
                SMGlobals.Compat(iRemoteSM.Name).TurnLightOn(turnLightOn);
            }
        }
        #endregion SampleManager Menu

        #region ToolBar

        /// <summary>
        /// This form gets Stop, Home, realtime toggle, FullView and ZoomOut; any other form gets
        /// only Stop and Home. Delegates are registered for all five buttons either way. FullView
        /// and ZoomOut start in the state set by sampleManagerPlot_ZoomChanged.
        /// </summary>
        public ConsoleToolBar AddToolbar(Form f)
        {
            ConsoleToolBar t;

            if (f is SampleManagerTopForm)
                t = new ConsoleToolBar(this.Size, new ConsoleToolBar.ToolButton[] {ConsoleToolBar.ToolButton.Stop,
                                                                              ConsoleToolBar.ToolButton.Separator,
                                                                              ConsoleToolBar.ToolButton.Home,
                                                                              ConsoleToolBar.ToolButton.Separator,
                                                                              ConsoleToolBar.ToolButton.RealtimeModeOn,
                                                                              ConsoleToolBar.ToolButton.FullView,
                                                                              ConsoleToolBar.ToolButton.ZoomOut});
            else
                t = new ConsoleToolBar(this.Size, new ConsoleToolBar.ToolButton[] {ConsoleToolBar.ToolButton.Stop,
                                                                                ConsoleToolBar.ToolButton.Separator,
                                                                                ConsoleToolBar.ToolButton.Home});
            // The toolbar keeps its own width but takes the form's height.
            t.Size = new Size(t.Width, this.Height);
            f.Controls.Add(t);

            t.SetButtonDelegate(ConsoleToolBar.ToolButton.Stop, new ConsoleToolBar.ToolButtonDelegate(Globals.StopFlow_click));
            t.SetButtonDelegate(ConsoleToolBar.ToolButton.Home, new ConsoleToolBar.ToolButtonDelegate(Globals.ReturnHome_Click));
            t.SetButtonDelegate(ConsoleToolBar.ToolButton.RealtimeModeOn, new ConsoleToolBar.ToolButtonDelegate(realtimeUpdate_Click));
            t.SetButtonDelegate(ConsoleToolBar.ToolButton.FullView, new ConsoleToolBar.ToolButtonDelegate(fullView_Click));
            t.SetButtonDelegate(ConsoleToolBar.ToolButton.ZoomOut, new ConsoleToolBar.ToolButtonDelegate(zoomOut_Click));

            return t;
        }

        private void about_Click(object sender, System.EventArgs e)
        {
            AboutForm aboutDialog = new AboutForm();

            aboutDialog.ShowDialog();
        }
        #endregion ToolBar

        #region Bar menu items
        /// <summary>
        /// Opens the rear panel dialog for this module, from the XY and default troubleshoot menus.
        /// </summary>
        protected void OnMenuRearPanel(object sender, System.EventArgs e)
        {
            SMRearPanel service = new SMRearPanel(iRemoteSM);
            service.ShowDialog();
        }
        
        protected void OnMenuService(object sender, System.EventArgs e)
        {
           ServicePassword pw = new ServicePassword();
           pw.ShowDialog();
        }
        
        /// <summary>
        /// The module is primed only after the dialog returns OK, using its Primes count and
        /// syringe-only choice. Any exception, from the dialog or the remote call, is logged and
        /// not shown to the user.
        /// </summary>
        private void controlPrime_Click(object sender, System.EventArgs e)
        {
            try
            {
                prime = new SMPrime();

                DialogResult result = prime.ShowDialog();

                if (result == DialogResult.OK)
                {
                    if (iRemoteSM != null)
                        iRemoteSM.PrimeAutosampler(prime.Primes, prime.SyringOnly);
                }
            }
            catch (Exception a)
            {
                TraceLog.WriteException(a);
            }
        }

        /// <summary>
        /// Sends the dialog's strong and weak wash values only when it returns OK; failures are
        /// logged.
        /// </summary>
        private void controlWashNeedle_Click(object sender, System.EventArgs e)
        {
            try
            {
                SMWashNeedle wash = new SMWashNeedle();
                if (wash.ShowDialog() == DialogResult.OK)
                {
                    if (iRemoteSM != null)
                        iRemoteSM.WashNeedle(wash.StrongWashUl, wash.WeakWashUl);
                }
            }
            catch (Exception a)
            {
                TraceLog.WriteException(a);
            }
        }

        private void maintainCalNeedleZ_Click(object sender, System.EventArgs e)
        {
            SMCalNeedleZ needleZ = new SMCalNeedleZ(iRemoteSM);

            needleZ.ShowDialog();
        }
   
        private void troubleshootTeachNeedle_Click(object sender, System.EventArgs e)
        {
            SMTeachNeedle needleTeaching = new SMTeachNeedle(iRemoteSM);

            needleTeaching.ShowDialog();
        }

        /// <summary>
        /// Resets the module without asking for confirmation. The menu item is disabled while the
        /// form is in Exclusive mode.
        /// </summary>
        private void controlReset_Click(object sender, System.EventArgs e)
        {
            InitializeRemoting();
            iRemoteSM.ResetAutosampler();
        }

        private void calibrateSysVol_Click(object sender, System.EventArgs e)
        {
            SMSystemVolCal sysVol = new SMSystemVolCal(iRemoteSM);

            sysVol.ShowDialog();
        }

        /// <summary>
        /// Switches both lights to the opposite of lightsOn. For example, with the chamber light on
        /// and the spot light off, lightsOn is false, so a click turns both on.
        /// </summary>
        private void controlLights_Click(object sender, System.EventArgs e)
        {
            if (iRemoteSM != null)
            {
                if (lightsOn)
                {
                    iRemoteSM.SetBothLights(false);
                }
                else
                {
                    iRemoteSM.SetBothLights(true);
                }
            }
        }

        /// <summary>
        /// Runs as an Update handler, so the label always describes what the next click will do.
        /// </summary>
        private void controlLights_Update(object sender, System.EventArgs e)
        {
            Crownwood.DotNetMagic.Menus.MenuCommand menuCommand = sender as Crownwood.DotNetMagic.Menus.MenuCommand;
            if (lightsOn)
                menuCommand.Text = TURNLIGHTSOFF;
            else
                menuCommand.Text = TURNLIGHTSON;
        }

        private void volumes_Click(object sender, System.EventArgs e)
        {
            using (SMConfigVolumes vol = new SMConfigVolumes(iRemoteSM))
                vol.ShowDialog();
        }

        private void MenuItemConfig(object sender, System.EventArgs e)
        {
            ((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Enabled = ((iRemoteSM.IsOnLine) && (!iRemoteSM.IsExclusive));
        }

        private void preheater_Click(object sender, System.EventArgs e)
        {
            SMConfigPreheater smPreheater = new SMConfigPreheater(iRemoteSM);
            smPreheater.ShowDialog();
        }

        /// <summary>
        /// Shared Update handler that enables an item only while the module reports itself
        /// available.
        /// </summary>
        private void MenuItemAvailable(object sender, System.EventArgs e)
        {
            ((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Enabled = iRemoteSM.IsAvailable;
        }

        private void MenuItemOnlineOffline(object sender, System.EventArgs e)
        {
            ((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Enabled = iRemoteSM.IsOnLine;
        }

        /// <summary>
        /// Heater-cooler items need the module to be available and SMGlobals.IsServer160 to be true
        /// for this instrument name.
        /// </summary>
        private void troubleshootHeaterCoolerMenuItemAvailable(object sender, System.EventArgs e)
        {
            ((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Enabled = (iRemoteSM.IsAvailable && SMGlobals.IsServer160(true,iRemoteSM.Name));
        }

        /// <summary>
        /// Changes Visible, not Enabled. Items with this handler appear only in service mode, while
        /// other handlers on the same item still decide whether it can be clicked.
        /// </summary>
        private void MenuItemOnlineOfflineServiceOnly(object sender, System.EventArgs e)
        {
            Crownwood.DotNetMagic.Menus.MenuCommand mi = sender as Crownwood.DotNetMagic.Menus.MenuCommand;
            mi.Visible = Globals.isServiceMode;
        }

        private void LightsMenuItemOnlineOffline(object sender, System.EventArgs e)
        {
            ((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Enabled = iRemoteSM.IsOnLine;
        }

        /// <summary>
        /// Uses the form's Exclusive value, which the status handler updates only while online.
        /// </summary>
        private void MenuItemNotExclusive(object sender, System.EventArgs e)
        {
            ((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Enabled = (this.Exclusive == false);
        }

        private void maintainCalTray_Click(object sender, System.EventArgs e)
        {
            SMCalTray calTray = new SMCalTray(iRemoteSM);
            calTray.ShowDialog();
        }

        private void maintainTeachNeedle_Click(object sender, System.EventArgs e)
        {
            SMTeachNeedle needleTeaching = new SMTeachNeedle(iRemoteSM);

            needleTeaching.ShowDialog();
        }

        private void maintainCalSeal_Click(object sender, System.EventArgs e)
        {
            if (iRemoteSM != null)
            {
                SMCalSeal sealCal = new SMCalSeal(iRemoteSM);
                sealCal.ShowDialog();
            }
        }

        /// <summary>
        /// The change command is sent to the module before the reset dialog opens; the dialog
        /// receives the same remote handle.
        /// </summary>
        private void maintainChangeSampleSyringe_Click(object sender, System.EventArgs e)
        {
            if (iRemoteSM != null)
            {
                iRemoteSM.ChangeSampleSyringe();
                SMReplaceHWReset repl = new SMReplaceHWReset(Resources.GetString("SMTopForm_Caption_ReplaceSampleSyringe"), iRemoteSM);
                repl.ShowDialog();
            }
        }

        private void maintainChangeWashSyringes_Click(object sender, System.EventArgs e)
        {
            if (iRemoteSM != null)
            {
                iRemoteSM.ChangeWashSyringes();
                SMReplaceHWReset repl = new SMReplaceHWReset(Resources.GetString("SMTopForm_ReplaceWashSyringe"), iRemoteSM);
                repl.ShowDialog();
            }
        }

        private void maintainChangeNeedle_Click(object sender, System.EventArgs e)
        {
            if (iRemoteSM != null)
            {
                // The warning is assembled from four resource strings. The needle change command
                // is sent only after the user confirms with OK.
                string warningText = Resources.GetString("SMTopForm_ChangeNeedleWarning") +
                                     Resources.GetString("SMTopForm_ChangeNeedleWarning1") +
                                     Resources.GetString("SMTopForm_ChangeNeedleWarning2") +
                                     Resources.GetString("SMTopForm_ChangeNeedleWarning3");
                if (AcquityMessageBox.Show(3, warningText, Resources.GetString("SMTopForm_Caption_ReplaceNeedle"), MessageBoxButtons.OKCancel, AcquityMessageBox.MessageType.Warning) == DialogResult.OK)
                {
                    iRemoteSM.ChangeNeedle();
                    SMReplaceHWReset repl = new SMReplaceHWReset(Resources.GetString("SMTopForm_Caption_ReplaceNeedle"), iRemoteSM);
                    repl.ShowDialog();
                }
            }
        }

        private void maintainSampSyrStaticTest_Click(object sender, System.EventArgs e)
        {
            SMSampSyrStaticTest syr = new SMSampSyrStaticTest(iRemoteSM);

            syr.ShowDialog();
        }

        private void maintainWashSyrStaticTest_Click(object sender, System.EventArgs e)
        {
            SMWashSyrStaticTest syr = new SMWashSyrStaticTest(iRemoteSM);

            syr.ShowDialog();
        }

        private void maintainSampSyrDynTest_Click(object sender, System.EventArgs e)
        {
            SMSampSyrDynTest seal = new SMSampSyrDynTest(iRemoteSM);

            seal.ShowDialog();
        }

        private void maintainWashSyrDynTest_Click(object sender, System.EventArgs e)
        {
            SMWashSyrDynTest syr = new SMWashSyrDynTest(iRemoteSM);

            syr.ShowDialog();
        }

        private void maintainNeedleSealStaticTest_Click(object sender, System.EventArgs e)
        {
            SMNeedleSealStaticTest seal = new SMNeedleSealStaticTest(iRemoteSM);

            seal.ShowDialog();
        }

        private void maintainBackPressRegTest_Click(object sender, System.EventArgs e)
        {
            SMBackPressRegTest backPres = new SMBackPressRegTest(iRemoteSM);

            backPres.ShowDialog();
        }

        /// <summary>
        /// The log entry dialog opens with this instrument already selected.
        /// </summary>
        private void maintainAddLog_Click(object sender, System.EventArgs e)
        {
            AddLogEntry logEntryDialog = new AddLogEntry();
            logEntryDialog.SelectedInstrument = iRemoteSM.Name;

            logEntryDialog.ShowDialog();
        }

        private void label7_Click(object sender, System.EventArgs e)
        {

        }

        private void label28_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Reads the current sample organizer link, shows the configuration dialog and applies the
        /// result. A non-null Globals.DebugScanXml takes priority over the autosampler
        /// configuration. When neither has content an error box is shown instead.
        /// </summary>
        private void configOptions_Click(object sender, System.EventArgs e)
        {
            // we need to get the serial number and ip address from somewhere
            string configXml = iRemoteSM.AutosamplerConfig;
            string instrumentXml = Globals.DebugScanXml;
            if (instrumentXml != null || (configXml != null && configXml.Length > 0))
            {
                XmlDocument config = new XmlDocument();
                config.XmlResolver = null;
                string serialNumber = "";
                string ipAddress = "";
                string instrumentSerialNumber = "";

                // we're fortunate that we can use the same data source - GetInstrumentXml - for both modes
                if (instrumentXml != null)
                {
                    // In the scan-XML case the organizer's serial and address are taken only from
                    // an entry found by name whose Enabled element is exactly "true"; otherwise
                    // both stay empty.
                    config.LoadXml(instrumentXml);
                    instrumentSerialNumber = iRemoteSM.SerialNumber;
                    XmlNode node = config.DocumentElement.SelectSingleNode(@"//Instrument[Name='ACQUITY Sample Organizer']");
                    if (node != null && (node)["Enabled"].InnerText == "true")
                    {
                        serialNumber = (node)["SerialNumber"].InnerText;
                        ipAddress = (node)["Address"].InnerText;
                    }
                }
                else
                {
                    // Otherwise the instrument serial comes from the configuration XML and the
                    // organizer serial and address come from the module itself.
                    config.LoadXml(configXml);
                    instrumentSerialNumber = config.DocumentElement["SerialNumber"].InnerText;
                    iRemoteSM.GetSampleOrganizerID(out serialNumber, out ipAddress);
                }

                SMConfiguration configDialog = new SMConfiguration(instrumentSerialNumber);
                // Only the serial number is prefilled; the address the dialog returns is the one
                // sent to the module.
                configDialog.SerialNumber = serialNumber;
                if (configDialog.ShowDialog() == DialogResult.OK)
                {
                    iRemoteSM.SetSampleOrganizerID(configDialog.SerialNumber, configDialog.IpAddress);
                    // The navigation tree is refreshed right after the new ID is sent, so the
                    // organizer page appears or disappears to match.
                    ExposeSampleOrganizer();

                    LogWriter LogWrite = new LogWriter(Globals.Remote.RemoteSystem.GetContext());

                    string todo;
                    // The old and new serials are logged separately. Changing A to B logs a
                    // disconnect of A and a connect of B, while going from empty to X logs only
                    // the connect.
                    if (serialNumber.Length > 0)
                    {
                        todo = Resources.GetString("SMTopForm_DisconnectSampleOrganizer");
                        LogWrite.Alarm(Resources.GetString("SMTopForm_AlarmType_Information"), iRemoteSM.AutosamplerName, String.Format(Resources.GetString("SMTopForm_Log_SampleOrganizer"), todo, serialNumber));
                    }

                    if (configDialog.SerialNumber.Length > 0)
                    {
                        todo = Resources.GetString("SMTopForm_ConnectSampleOrganizer");
                        LogWrite.Alarm(Resources.GetString("SMTopForm_AlarmType_Information"), 
                            iRemoteSM.AutosamplerName,
                            String.Format(Resources.GetString("SMTopForm_Log_SampleOrganizer"), todo, configDialog.SerialNumber));
                    }
                }
            }
            else
                AcquityMessageBox.Show(Resources.GetString("SMTopForm_SMConfigReadError"), Resources.GetString("SM_Error"), MessageBoxButtons.OK, AcquityMessageBox.MessageType.Error);
        }

        /// <summary>
        /// Acts as a toggle. When the last poll showed motor current disabled, a click resets the
        /// module; otherwise the user must confirm before the motors are disabled.
        /// </summary>
        private void maintainDisableMotors_Click(object sender, System.EventArgs e)
        {
            if (iRemoteSM != null)
            {
                if (isSMMotorCurrentDisabled)
                {
                    iRemoteSM.ResetAutosampler();
                }
                else
                {
                    if (AcquityMessageBox.Show(String.Format(Resources.GetString("SMTopForm_DisableMotorsPrompt")), Resources.GetString("SMTopForm_Caption_DisableMotors"), MessageBoxButtons.YesNo, AcquityMessageBox.MessageType.Question, SMGlobals.HelpFile, "/Maintaining_the_Sample_Manager_and_Organizer/disable_the_motors.htm") == DialogResult.Yes)
                    {
                        iRemoteSM.DisableMotors();
                    }
                }
            }
        }

        /// <summary>
        /// Also a toggle. If the check mark shows the valve parked (the product's parked flag), a
        /// click resets the module; otherwise the valve is parked after confirmation.
        /// </summary>
        private void maintainParkInjectValve_Click(object sender, System.EventArgs e)
        {
            if (iRemoteSM != null)
            {
                if (((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Checked)
                {
                    iRemoteSM.ResetAutosampler();
                }
                else
                {
                    if (AcquityMessageBox.Show(String.Format(Resources.GetString("SMTopForm_ParkInjValvePrompt")), Resources.GetString("SMTopForm_Caption_ParkInjValve"), MessageBoxButtons.YesNo, AcquityMessageBox.MessageType.Question) == DialogResult.Yes)
                    {
                        iRemoteSM.ParkInjectValve();
                    }
                }
            }
        }

        /// <summary>
        /// Only the plot's flag is flipped here; the toolbar image catches up on the next status
        /// update.
        /// </summary>
        private void realtimeUpdate_Click(object sender, System.EventArgs e)
        {
            sampleManagerPlot.EnableUpdates = !sampleManagerPlot.EnableUpdates;
        }

        private void fullView_Click(object sender, System.EventArgs e)
        {
            sampleManagerPlot.ResetFullView();
        }

        private void zoomOut_Click(object sender, System.EventArgs e)
        {
            sampleManagerPlot.PopZoom();
        }

        private void maintainDefrost_Click(object sender, System.EventArgs e)
        {
            SMDefrost smDefrost;
            smDefrost = new SMDefrost(iRemoteSM);
            smDefrost.ShowDialog();
        }

        private void print_Click(object sender, System.EventArgs e)
        {
            sampleManagerPlot.Print(Resources.GetString("SMTopForm_SMPlotsTitle"));
        }

        /// <summary>
        /// The injection count is set to 0 only after the user answers Yes.
        /// </summary>
        private void maintainresetInjectCounter_Click(object sender, System.EventArgs e)
        {
            if (iRemoteSM != null)
            {
                string msg = Resources.GetString("SMTopForm_ResetInjCountPrompt");
                if (AcquityMessageBox.Show(msg, Resources.GetString("SMTopForm_Caption_ResetInjCount"), MessageBoxButtons.YesNo, AcquityMessageBox.MessageType.Question) == DialogResult.Yes)
                {
                    iRemoteSM.SetInjCnt(0);
                }
            }
        }

        /// <summary>
        /// FullView and ZoomOut are enabled together only while the plot is zoomed. For example, at
        /// depth 2 both are enabled, and once zoom returns to depth 0 both are disabled.
        /// </summary>
        private void sampleManagerPlot_ZoomChanged(object sender, System.EventArgs e)
        {
            toolbar.EnableButton(ConsoleToolBar.ToolButton.FullView, sampleManagerPlot.ZoomDepth > 0);
            toolbar.EnableButton(ConsoleToolBar.ToolButton.ZoomOut, sampleManagerPlot.ZoomDepth > 0);
        }
        
        /// <summary>
        /// The product ID is re-read on each update with the same XY fallback that AddMenu uses. It
        /// selects which cached parked flag sets the check mark.
        /// </summary>
        private void maintainParkInjectValve_Update(object sender, EventArgs e)
        {
            Crownwood.DotNetMagic.Menus.MenuCommand mi = sender as Crownwood.DotNetMagic.Menus.MenuCommand;
            ServerLibEnum.ProductId productID = ServerLibEnum.ProductId.RMT_SM_XY_PID;
            try
            {
                productID = SMGlobals.Compat(iRemoteSM.Name).ProductID;
            }
            catch
            {
            }
            switch (productID)
            {
                case ServerLibEnum.ProductId.RMT_CPSM_FL_PID:
                case ServerLibEnum.ProductId.RMT_CPSM_BIO_FL_PID:
                case ServerLibEnum.ProductId.RMT_CPSM_NANO_FL_PID:
                    mi.Checked = isSMInjectValveParkedFL;
                    break;

                default:
                    mi.Checked = isSMInjectValveParkedXY;
                    break;
            }

        }

        private void maintainDisableMotors_Update(object sender, EventArgs e)
        {
            Crownwood.DotNetMagic.Menus.MenuCommand mi = sender as Crownwood.DotNetMagic.Menus.MenuCommand;
            mi.Checked = isSMMotorCurrentDisabled;
        }

        private void troubleshootCalAirSensor_Click(object sender, System.EventArgs e)
        {
            SMCalAirSensVol seal = new SMCalAirSensVol(iRemoteSM);

            seal.ShowDialog();
        }

        private void troubleshootHeaterCoolerUserCheck_Click(object sender, System.EventArgs e)
        {
            SMHeaterCoolerUserCheck hcUC = new SMHeaterCoolerUserCheck(iRemoteSM);

            hcUC.ShowDialog();
        }

        private void troubleshootHeaterCoolerServDiagTest_Click(object sender, System.EventArgs e)
        {
            SMHeaterCoolerServDiagTest hcSDT = new SMHeaterCoolerServDiagTest(iRemoteSM);

            hcSDT.ShowDialog();
        }

        /// <summary>
        /// NVRAM is reset only after a Yes, followed by a message telling the user to cycle power.
        /// </summary>
        protected void troubleshootResetNVRam_Click(object sender, System.EventArgs e)
        {
            if (iRemoteSM != null)
            {
                string warningText = Resources.GetString("ResetNVRam_Warning");
                if (AcquityMessageBox.Show(2, warningText, Resources.GetString("ResetNVRam_Caption"), MessageBoxButtons.YesNo, AcquityMessageBox.MessageType.Warning) == DialogResult.Yes)
                {
                    iRemoteSM.ResetNVRam();
                    string msg = Resources.GetString("ResetNVRam_CyclePower");
                    AcquityMessageBox.Show(msg, Resources.GetString("ResetNVRam_Caption"), MessageBoxButtons.OK);

                }
            }
        }
        #endregion Bar menu items

        #region LED handling
        /// <summary>
        /// Shared by the status handler for both LEDs. A null document turns both off. Otherwise
        /// power is on unless f is offline, and the run LED mode comes from the LedState text. A
        /// missing LedState element throws to the caller's catch.
        /// </summary>
        internal void SetLeds(ConsoleForm f, System.Xml.XmlDocument pumpDoc, ConsoleStatusLED power, ConsoleStatusLED run)
        {
            if (pumpDoc == null)
            {
                power.Mode = LED.Mode.Off;
                run.Mode = LED.Mode.Off;
            }
            else
            {
                System.Xml.XmlNode node = pumpDoc.DocumentElement;

                power.Mode = (f.Offline) ? LED.Mode.Off : LED.Mode.On;
                run.Mode = statusLEDResource.StringToMode(node["LedState"].InnerText);
            }
        }
        #endregion LED handling
        #endregion Menu

        #region ExposeSampleOrganizer
        /// <summary>
        /// If the attached SampleOrganizer information has changed (i.e. the serial number was changed, a diagnostic module was exchanged, or an instrument firmware update
        /// has caused the diagnostic module to become detected), then show/hide the exposed
        /// controls.  The "fix" is to remove the links to those forms from the console navigation
        /// tree and the instrumentFormList.
        /// </summary>
        /// <remarks>The safest way to do this is to use the same identification mechanism
        /// used to create the links - the path and title to the form in the navigation tree.
        /// This function uses the forkey in the instrumentformlist, after matching on full path
        /// and name in the table of forms in the explorer tree.
        /// </remarks>
        public virtual void ExposeSampleOrganizer()
        {
            // Exposure is decided by the DoCommand result, which is false when there is no remote
            // handle.
            String sData;
            bool exposed = iRemoteSM != null && iRemoteSM.DoCommand("<HasSampleOrganizer/>", out sData);
            
            IParentForm parentForm = (IParentForm)Globals.theParentForm;
            string pageName = Resources.GetString("SM_SAMPMAN");
            string navName = Resources.GetString("SOName");
            string sysName = parentForm.SystemDesciption;
            XmlDocument fileDoc = new XmlDocument();
            fileDoc.XmlResolver = null;

            // The organizer client entry (tree order, module, version, token, form manager type)
            // is read from the components file on every call. A missing entry throws on the
            // element reads below.
            fileDoc.Load(AcquitySettings.AcquityComponentsFile);
            XmlNode client = fileDoc.SelectSingleNode("/AcquityComponents/InstrumentConfig/ACQ-SAMPLEORGANIZER/Client");

            int treeOrder = Convert.ToInt32(client["TreeOrder"].InnerText);
            string module = client["Module"].InnerText;
            string version = client["Version"].InnerText;
            string publicKeyToken = client["PublicKeyToken"].InnerText;
            string formManager = client["FormManager"].InnerText;

            // The key combines the configured tree order with a fixed prefix and the instrument
            // name. Removal and the duplicate check both rely on building exactly the same key.
            FormKey key = new FormKey(treeOrder, "ACQ-SAMPLEORGANIZER@" + iRemoteSM.Name);

            bool treeUpdated = false;


            TreeNodeCollection startLevel;
            ConsoleTreeView explorerTree = parentForm.NavigatorTree;
            System.Collections.SortedList instrumentFormList = parentForm.InstrumentFormList;
            
            // FindNode searches by "system|name" path and also returns the collection the match
            // lives in.
            TreeNode pageNode = Globals.FindNode(explorerTree.Nodes, sysName + "|" + navName, out startLevel);

            // When no organizer is found, an existing page node and its form manager entry are
            // removed. When one is found and the page is missing, a node is added and a manager is
            // created.
            if (!exposed)
            {
                // if it's there, remove it
                if (pageNode != null)
                {
                    explorerTree.Nodes.Remove(pageNode);
                    treeUpdated = true;
                    instrumentFormList.Remove(key);
                }
            }
            else
            {
                // if it's not there, add it
                if (pageNode == null)
                {
                    // find the top level SampleManager item; attach it to that
                    TreeNode smNode = Globals.FindNode(explorerTree.Nodes, sysName + "|" + pageName, out startLevel);

                    if (smNode != null)
                    {
                        // create a new node at the same level as whatever is there
                        int index = startLevel.IndexOf(smNode);

                        // The new node goes directly after the sample manager node, at the same
                        // level, with one child for the interactive display.
                        if (index >= 0)
                        {
                            // the globals resources class can't see the "Sample Organizer" in the tree for this instrument; try explicitly finding the resource here
                            string[] name = { Resources.GetString("SM_InteractiveDisplay") };
                            TreeNode[] items = { new TreeNode(name[0]) };
                            // Add the name
                            items[0].Name = name[0];
                            TreeNode newNode = new TreeNode(navName, items);
                            newNode.Name = navName;

                            startLevel.Insert(index + 1, newNode);
                        }

                        // add to instrumentformlist
                        Assembly assemblyFile = null;
                        // The manager type is loaded from this assembly when the module name
                        // matches, otherwise by strong name built from the file's version and
                        // token. A load failure throws here and is not caught.
                        if (module == "ACQUITYConsole")
                            assemblyFile = Assembly.GetExecutingAssembly();
                        else
                        {
                            // attempts to load the module from the GAC/recent version
                            assemblyFile = System.Reflection.Assembly.Load(module + ", Version=" + version +
                                         ", Culture=neutral, PublicKeyToken=" + publicKeyToken);
                        }

                        // If the type name is not found, GetType returns null and CreateInstance
                        // throws.
                        Type t = assemblyFile.GetType(formManager);

                        object instrumentFormManager = Activator.CreateInstance(t);
                        IFormManager ifm = (IFormManager)instrumentFormManager;

                        ifm.Initialize(iRemoteSM.Name, Globals.theParentForm, new EventHandler(parentForm.ShowSystem), new EventHandler(parentForm.ShowPage));

                        // The manager is stored only if the key is new, but RegisterCallbacks runs
                        // on the newly created one either way.
                        if (!instrumentFormList.ContainsKey(key))
                            instrumentFormList[key] = instrumentFormManager;
                        ifm.RegisterCallbacks(explorerTree);
                    }
                    // Marked updated whenever the page was missing, even if the sample manager
                    // node was not found.
                    treeUpdated = true;
                }
            }

            // if we changed the navigation, update the image
            if (treeUpdated && Globals.theSystemForm != null)
            {
                ISystemForm system = (ISystemForm)Globals.theSystemForm;

                system.UpdateSystemImage();
            }
        }
        #endregion ExposeSampleOrganizer

        /// <summary>
        /// Shows the help page for the current alarm, then restores the default topic. An ID below
        /// 3000 uses the module help file and its alarm subfolder. For example, 1234 gives the
        /// subfolder path plus "/Alarm_Help_1234.htm". Higher IDs use the parent alarm folder with
        /// an empty file name.
        /// </summary>
        private void alarmHelp_Click(object sender, System.EventArgs e)
        {
            if (alarmID == -1)
                return;
            string alarmResourceURL;
            if (alarmID < 3000)
            {
                alarmResourceURL = identityInfo.HelpSubFileAlarmPage + "/Alarm_Help_" + System.Convert.ToString(alarmID) + ".htm";
                F1HelpFilter.SetHelpID(this, SampleManagerTopForm.helpFile, alarmResourceURL, SampleManagerTopForm.parentHelpFile);
            }
            else
            {
                alarmResourceURL = identityInfo.HelpFileAlarmPage + "/Alarm_Help_" + System.Convert.ToString(alarmID) + ".htm";
                F1HelpFilter.SetHelpID(this, "", alarmResourceURL, SampleManagerTopForm.parentHelpFile);
            }

            F1HelpFilter.ShowContextHelp();
            // After the page is shown, F1 is pointed back at helpKeyword so later help requests do
            // not reopen the alarm page.
            F1HelpFilter.SetHelpID(this, SampleManagerTopForm.helpFile, helpKeyword, SampleManagerTopForm.parentHelpFile);
        }
    }
}
