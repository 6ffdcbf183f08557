/*
 * Shows a schematic of a rotary autosampler, lights its axis sensor LEDs from polled status XML,
 * and lets the operator drive its motors, needle and tray. A RealtimeThread raises
 * RealTimeThreadEvent to fetch the raw status string from the remote autosampler, then hands that
 * string to DisplayStatusDataEvent. That handler parses it, keeps the root element for the detail
 * popups, sets the LEDs and enables the interactive-control toolbar button. Each move handler
 * shows a choice dialog, then the shared safety warning, and only then sends a command through
 * SMGlobals.Compat for the remote's name. Activating the form starts polling and picks the picture
 * layout. Deactivating it stops polling and gives up interactive control.
 */
namespace Talrelor.DALLENOR
{
    using Crownwood.DotNetMagic.Menus;
    using Microsoft.Samples;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml;
    using Talrelor.DALLENOR.CommonForms;
    using Talrelor.DALLENOR.Instrument;
    using Talrelor.DALLENOR.Remote;

    using Talrelor.ACQUITYSM;
    /// <summary>
    /// Rotary needle schematic screen. It shows home and foot sensor lights from the autosampler
    /// status XML and lets the operator move axes, needle and tray, and take or release interactive
    /// control.
    /// </summary>
    [ComVisible(false)]
    public class SMSchematicFormRTheta : ConsoleForm
    {
        /// <summary>
        /// Designer container, disposed in Dispose only when disposing is true.
        /// </summary>
        private IContainer components = null;
        private ConsoleLabel label7;
        private ConsoleLabel WashLocation;
        private ConsoleLabel SealLocation;
        private ConsoleLabel DrainLocation;
        private MenuControl topMenu;
        public ConsoleToolBar toolbar = null;
        /// <summary>
        /// Remote autosampler that status is read from and move commands are sent to. Only the
        /// two-argument constructor sets it.
        /// </summary>
        private IRemoteSM iRemoteSM = null;
        /// <summary>
        /// Polling thread, created only by the two-argument constructor. Activated and Deactivate
        /// switch its updates on and off.
        /// </summary>
        private RealtimeThread realtimeThread;
        /// <summary>
        /// Sensor on and off images, loaded from embedded resources in the two-argument
        /// constructor.
        /// </summary>
        private Bitmap sensorOnBm;
        private ConsoleStatusLED ZPHomeLED;
        private ConsoleLabel label1;
        private ConsoleLabel label2;
        private ConsolePanel ledPanel;
        private ConsoleLabel autosamplerState;
        private ConsoleLabel power;
        private ConsoleStatusLED powerLed;
        private ConsoleStatusLED statusLed;
        private Bitmap sensorOffBm;
        /// <summary>
        /// Set to true on the first activation. Nothing else in this form reads it.
        /// </summary>
        private bool initialized = false;
        private SampleManagerTopForm sampleManagerTopForm;
        private LocalizationFilter localizationFilter1;
        private ConsoleStatusLED ZHomeLED;
        private ConsoleLabel consoleLabel3;
        private ConsoleLabel ZPMotor;
        private PictureBox pictureBox1;
        private ConsoleStatusLED ZPFootLED;
        private ConsoleLabel tray;
        private ConsoleLabel consoleLabel8;
        private ConsoleLabel consoleLabel9;
        private PictureBox sealDetails;
        /// <summary>
        /// Document element of the last status XML that parsed. It stays null until the first
        /// successful update, and each later update replaces it.
        /// </summary>
        private XmlNode root;
        /// <summary>
        /// Created on the first move request and then kept, so the operator's hide-message choice
        /// lasts until ReleaseAndReset unticks it.
        /// </summary>
        private SMWarnAxisMove warningDlg = null;
        private ConsoleStatusLED consoleStatusLED1;
        private ConsoleLabel RMotor;
        private PictureBox ZPStatusDetail;
        private PictureBox ZStatusDetail;
        /// <summary>
        /// Detail popup, created lazily by ShowDetail and reused for every detail click.
        /// </summary>
        private ComponentInfo info = null;
        private ConsoleLabel v1;
        private ConsoleLabel v2;
        private ConsoleLabel v3;
        private ConsoleLabel v4;
        private ConsoleLabel ZMotor;
        /// <summary>
        /// The two schematic pictures, plain and CPSO. Activated chooses which one pictureBox1
        /// shows.
        /// </summary>
        private Bitmap SMRThetaBmp;
        private Bitmap SMRThetaCPSOBmp;

        /// <summary>
        /// Builds only the designer controls. No remote, menu, toolbar or polling thread is
        /// attached, and any exception is logged rather than thrown.
        /// </summary>
        public SMSchematicFormRTheta()
        {
            try
            {
                this.InitializeComponent();
            }
            catch (Exception exception)
            {
                TraceLog.WriteException(exception);
            }
        }

        /// <summary>
        /// The remote is stored before the controls are built. The top form must be a
        /// SampleManagerTopForm: a different type throws at the cast, the catch logs it, and the
        /// menu, toolbar, bitmaps and thread are then never set up.
        /// </summary>
        public SMSchematicFormRTheta(ConsoleForm smTopForm, IRemoteSM iRemote)
        {
            try
            {
                this.iRemoteSM = iRemote;
                this.InitializeComponent();
                this.sampleManagerTopForm = (SampleManagerTopForm)smTopForm;
                // The menu and toolbar are added only after InitializeComponent, because
                // AddToolbar sizes the toolbar from this form's Size and Height.
                this.topMenu = this.sampleManagerTopForm.AddMenu(this);
                this.toolbar = this.AddToolbar(this);

                ConsoleStyles.ChangeBackground(this, BackgroundStyleType.PanelInset);
                ConsoleStyles.ChangeBackground(this.pictureBox1, BackgroundStyleType.PanelInset);
                ConsoleStyles.ChangeBackground(this.topMenu, BackgroundStyleType.PanelInset);
                ConsoleStyles.ChangeFont(this.topMenu, FontStyleType.Normal);
                Assembly thisAssembly = base.GetType().Assembly;
                // The image streams are read from this assembly's manifest by full resource name.
                // A missing name gives a null stream, the Bitmap constructor throws, and the
                // constructor's catch logs it.
                Stream resourceStream = thisAssembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.SMRTheta.gif");
                this.SMRThetaBmp = new Bitmap(resourceStream);
                resourceStream = thisAssembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.SMRThetaCPSO.gif");
                this.SMRThetaCPSOBmp = new Bitmap(resourceStream);

                Stream str3 = thisAssembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.GreenLED.gif");
                this.sensorOnBm = new Bitmap(str3);
                str3 = thisAssembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.OffLED.gif");
                this.sensorOffBm = new Bitmap(str3);

                // The realtime thread asks for status through RealTimeThreadEvent and hands the
                // result back through DisplayStatusDataEvent.
                this.realtimeThread = new RealtimeThread(this);
                this.realtimeThread.DisplayStatusDataEvent += new RealtimeThread.DisplayStatusDataHandler(this.realtimeThread_DisplayStatusDataEvent);
                this.realtimeThread.RealTimeThreadEvent += new RealtimeThread.RealTimeThreadHandler(this.realtimeThread_RealTimeThreadEvent);
            }
            catch (Exception exception)
            {
                TraceLog.WriteException(exception, "Error in SMSchematicForm2.ctor");
            }
        }

        /// <summary>
        /// Stops polling and detaches both thread handlers before disposing the designer components
        /// and the base form. Any exception raised during this teardown is swallowed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Updates stop before the handlers are detached, so no status event reaches a form
                // that is being disposed.
                if (this.realtimeThread != null)
                {
                    this.realtimeThread.EnableUpdates = false;
                    this.realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(this.realtimeThread_DisplayStatusDataEvent);
                    this.realtimeThread.RealTimeThreadEvent -= new RealtimeThread.RealTimeThreadHandler(this.realtimeThread_RealTimeThreadEvent);
                }
                // The components container is disposed only on an explicit Dispose call, not from
                // a finalizer.
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates and lays out the designer controls and wires the click, activation and resize
        /// handlers. Positions, sizes and texts come from the form's localized resources through
        /// ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSchematicFormRTheta));
            this.label7 = new ConsoleLabel();
            this.ZPHomeLED = new ConsoleStatusLED();
            this.WashLocation = new ConsoleLabel();
            this.SealLocation = new ConsoleLabel();
            this.DrainLocation = new ConsoleLabel();
            this.label1 = new ConsoleLabel();
            this.label2 = new ConsoleLabel();
            this.ledPanel = new ConsolePanel();
            this.autosamplerState = new ConsoleLabel();
            this.power = new ConsoleLabel();
            this.powerLed = new ConsoleStatusLED();
            this.statusLed = new ConsoleStatusLED();
            this.localizationFilter1 = new LocalizationFilter();
            this.ZHomeLED = new ConsoleStatusLED();
            this.consoleLabel3 = new ConsoleLabel();
            this.ZPMotor = new ConsoleLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ZPFootLED = new ConsoleStatusLED();
            this.tray = new ConsoleLabel();
            this.consoleLabel8 = new ConsoleLabel();
            this.consoleLabel9 = new ConsoleLabel();
            this.sealDetails = new System.Windows.Forms.PictureBox();
            this.consoleStatusLED1 = new ConsoleStatusLED();
            this.RMotor = new ConsoleLabel();
            this.ZPStatusDetail = new System.Windows.Forms.PictureBox();
            this.ZStatusDetail = new System.Windows.Forms.PictureBox();
            this.v1 = new ConsoleLabel();
            this.v2 = new ConsoleLabel();
            this.v3 = new ConsoleLabel();
            this.v4 = new ConsoleLabel();
            this.ZMotor = new ConsoleLabel();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZPHomeLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WashLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SealLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrainLocation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPanel)).BeginInit();
            this.ledPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autosamplerState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.power)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.powerLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZHomeLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZPMotor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZPFootLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sealDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleStatusLED1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RMotor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZPStatusDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZStatusDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.v4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZMotor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.label7.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Panel;
            this.label7.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueBoldTahoma8Left;
            this.label7.DecimalPlaces = -1;
            this.label7.Exclusive = false;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Navy;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.label7.Offline = false;
            this.label7.TabIndex = 334;
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label7.WordWrap = false;
            // 
            // ZPHomeLED
            // 
            resources.ApplyResources(this.ZPHomeLED, "ZPHomeLED");
            this.ZPHomeLED.Mode = Talrelor.DALLENOR.LED.Mode.Off;
            this.ZPHomeLED.Name = "ZPHomeLED";
            this.ZPHomeLED.TabIndex = 333;
            // 
            // WashLocation
            // 
            this.WashLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.WashLocation.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Panel;
            this.WashLocation.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueTahoma8LeftUnderline;
            this.WashLocation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.WashLocation.DecimalPlaces = -1;
            this.WashLocation.Exclusive = false;
            this.WashLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WashLocation.ForeColor = System.Drawing.Color.Blue;
            this.WashLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.WashLocation, "WashLocation");
            this.WashLocation.Name = "WashLocation";
            this.WashLocation.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.WashLocation.Offline = false;
            this.WashLocation.TabIndex = 352;
            this.WashLocation.WordWrap = false;
            this.WashLocation.Click += new System.EventHandler(this.WashLocation_Click);
            // 
            // SealLocation
            // 
            this.SealLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.SealLocation.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Panel;
            this.SealLocation.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueTahoma8LeftUnderline;
            this.SealLocation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SealLocation.DecimalPlaces = -1;
            this.SealLocation.Exclusive = false;
            this.SealLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SealLocation.ForeColor = System.Drawing.Color.Blue;
            this.SealLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.SealLocation, "SealLocation");
            this.SealLocation.Name = "SealLocation";
            this.SealLocation.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.SealLocation.Offline = false;
            this.SealLocation.TabIndex = 353;
            this.SealLocation.WordWrap = false;
            this.SealLocation.Click += new System.EventHandler(this.SealLocation_Click);
            // 
            // DrainLocation
            // 
            this.DrainLocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.DrainLocation.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Panel;
            this.DrainLocation.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueTahoma8LeftUnderline;
            this.DrainLocation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DrainLocation.DecimalPlaces = -1;
            this.DrainLocation.Exclusive = false;
            this.DrainLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrainLocation.ForeColor = System.Drawing.Color.Blue;
            this.DrainLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.DrainLocation, "DrainLocation");
            this.DrainLocation.Name = "DrainLocation";
            this.DrainLocation.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.DrainLocation.Offline = false;
            this.DrainLocation.TabIndex = 358;
            this.DrainLocation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.DrainLocation.WordWrap = false;
            this.DrainLocation.Click += new System.EventHandler(this.DrainLocation_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(214)))), ((int)(((byte)(230)))));
            this.label1.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Flat;
            this.label1.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueTahoma8Left;
            this.label1.DecimalPlaces = -1;
            this.label1.Exclusive = false;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.label1.Offline = false;
            this.label1.TabIndex = 361;
            this.label1.WordWrap = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(214)))), ((int)(((byte)(230)))));
            this.label2.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Flat;
            this.label2.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueTahoma8Left;
            this.label2.DecimalPlaces = -1;
            this.label2.Exclusive = false;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.label2.Offline = false;
            this.label2.TabIndex = 362;
            this.label2.WordWrap = false;
            // 
            // ledPanel
            // 
            this.ledPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.ledPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.ledPanel.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Panel;
            this.ledPanel.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.Plain;
            this.ledPanel.Controls.Add(this.autosamplerState);
            this.ledPanel.Controls.Add(this.power);
            this.ledPanel.Controls.Add(this.powerLed);
            this.ledPanel.Controls.Add(this.statusLed);
            this.ledPanel.Exclusive = false;
            this.ledPanel.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ledPanel.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.ledPanel, "ledPanel");
            this.ledPanel.Name = "ledPanel";
            this.ledPanel.Offline = false;
            this.ledPanel.RoundedCorners = true;
            this.ledPanel.TabIndex = 373;
            // 
            // autosamplerState
            // 
            this.autosamplerState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.autosamplerState.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Panel;
            this.autosamplerState.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueTahoma8Left;
            this.autosamplerState.DecimalPlaces = -1;
            this.autosamplerState.Exclusive = false;
            this.autosamplerState.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.autosamplerState.ForeColor = System.Drawing.Color.Navy;
            this.autosamplerState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.autosamplerState.Name = "autosamplerState";
            resources.ApplyResources(this.autosamplerState, "autosamplerState");
            this.autosamplerState.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.autosamplerState.Offline = false;
            this.autosamplerState.TabIndex = 67;
            this.autosamplerState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.autosamplerState.WordWrap = false;
            // 
            // power
            // 
            this.power.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.power.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Panel;
            this.power.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueTahoma8Left;
            this.power.DecimalPlaces = -1;
            this.power.Exclusive = false;
            this.power.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.power.ForeColor = System.Drawing.Color.Navy;
            this.power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.power.Name = "power";
            resources.ApplyResources(this.power, "power");
            this.power.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.power.Offline = false;
            this.power.TabIndex = 74;
            this.power.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.power.WordWrap = false;
            // 
            // powerLed
            // 
            this.powerLed.Mode = Talrelor.DALLENOR.LED.Mode.Off;
            resources.ApplyResources(this.powerLed, "powerLed");
            this.powerLed.Name = "powerLed";
            this.powerLed.TabIndex = 170;
            // 
            // statusLed
            // 
            this.statusLed.Mode = Talrelor.DALLENOR.LED.Mode.Off;
            resources.ApplyResources(this.statusLed, "statusLed");
            this.statusLed.Name = "statusLed";
            this.statusLed.TabIndex = 170;
            // 
            // ZHomeLED
            // 
            this.ZHomeLED.Mode = Talrelor.DALLENOR.LED.Mode.Off;
            resources.ApplyResources(this.ZHomeLED, "ZHomeLED");
            this.ZHomeLED.Name = "ZHomeLED";
            this.ZHomeLED.TabIndex = 374;
            // 
            // consoleLabel3
            // 
            this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.consoleLabel3.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Panel;
            this.consoleLabel3.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueBoldTahoma8Left;
            this.consoleLabel3.DecimalPlaces = -1;
            this.consoleLabel3.Exclusive = false;
            this.consoleLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel3.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
            this.consoleLabel3.Name = "consoleLabel3";
            this.consoleLabel3.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.consoleLabel3.Offline = false;
            this.consoleLabel3.TabIndex = 375;
            this.consoleLabel3.WordWrap = false;
            // 
            // ZPMotor
            // 
            this.ZPMotor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.ZPMotor.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Panel;
            this.ZPMotor.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueTahoma8LeftUnderline;
            this.ZPMotor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZPMotor.DecimalPlaces = -1;
            this.ZPMotor.Exclusive = false;
            this.ZPMotor.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZPMotor.ForeColor = System.Drawing.Color.Blue;
            this.ZPMotor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.ZPMotor, "ZPMotor");
            this.ZPMotor.Name = "ZPMotor";
            this.ZPMotor.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.ZPMotor.Offline = false;
            this.ZPMotor.TabIndex = 377;
            this.ZPMotor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ZPMotor.WordWrap = false;
            this.ZPMotor.Click += new System.EventHandler(this.ZPMotor_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(200)))));
            this.pictureBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabIndex = 337;
            this.pictureBox1.TabStop = false;
            // 
            // ZPFootLED
            // 
            this.ZPFootLED.Mode = Talrelor.DALLENOR.LED.Mode.Off;
            resources.ApplyResources(this.ZPFootLED, "ZPFootLED");
            this.ZPFootLED.Name = "ZPFootLED";
            this.ZPFootLED.TabIndex = 385;
            // 
            // tray
            // 
            this.tray.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.tray.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Panel;
            this.tray.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueTahoma8LeftUnderline;
            this.tray.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tray.DecimalPlaces = -1;
            this.tray.Exclusive = false;
            this.tray.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tray.ForeColor = System.Drawing.Color.Blue;
            this.tray.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.tray, "tray");
            this.tray.Name = "tray";
            this.tray.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.tray.Offline = false;
            this.tray.TabIndex = 386;
            this.tray.WordWrap = false;
            this.tray.Click += new System.EventHandler(this.tray_Click);
            // 
            // consoleLabel8
            // 
            this.consoleLabel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(214)))), ((int)(((byte)(230)))));
            this.consoleLabel8.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Flat;
            this.consoleLabel8.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueTahoma8Left;
            this.consoleLabel8.DecimalPlaces = -1;
            this.consoleLabel8.Exclusive = false;
            this.consoleLabel8.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel8.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel8, "consoleLabel8");
            this.consoleLabel8.Name = "consoleLabel8";
            this.consoleLabel8.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.consoleLabel8.Offline = false;
            this.consoleLabel8.TabIndex = 387;
            this.consoleLabel8.WordWrap = false;
            // 
            // consoleLabel9
            // 
            this.consoleLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(214)))), ((int)(((byte)(230)))));
            this.consoleLabel9.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Flat;
            this.consoleLabel9.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueTahoma8Left;
            this.consoleLabel9.DecimalPlaces = -1;
            this.consoleLabel9.Exclusive = false;
            this.consoleLabel9.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.consoleLabel9.ForeColor = System.Drawing.Color.Navy;
            this.consoleLabel9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel9, "consoleLabel9");
            this.consoleLabel9.Name = "consoleLabel9";
            this.consoleLabel9.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.consoleLabel9.Offline = false;
            this.consoleLabel9.TabIndex = 388;
            this.consoleLabel9.WordWrap = false;
            // 
            // sealDetails
            // 
            this.sealDetails.BackColor = System.Drawing.Color.Transparent;
            this.sealDetails.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sealDetails.ErrorImage = ((System.Drawing.Image)(resources.GetObject("sealDetails.ErrorImage")));
            this.sealDetails.Image = ((System.Drawing.Image)(resources.GetObject("sealDetails.Image")));
            this.sealDetails.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sealDetails.InitialImage = ((System.Drawing.Image)(resources.GetObject("sealDetails.InitialImage")));
            resources.ApplyResources(this.sealDetails, "sealDetails");
            this.sealDetails.Name = "sealDetails";
            this.sealDetails.TabIndex = 442;
            this.sealDetails.TabStop = false;
            this.sealDetails.Click += new System.EventHandler(this.sealDetails_Click);
            // 
            // consoleStatusLED1
            // 
            resources.ApplyResources(this.consoleStatusLED1, "consoleStatusLED1");
            this.consoleStatusLED1.Mode = Talrelor.DALLENOR.LED.Mode.Off;
            this.consoleStatusLED1.Name = "consoleStatusLED1";
            this.consoleStatusLED1.TabIndex = 444;
            // 
            // RMotor
            // 
            this.RMotor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.RMotor.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Panel;
            this.RMotor.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueTahoma8LeftUnderline;
            this.RMotor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RMotor.DecimalPlaces = -1;
            this.RMotor.Exclusive = false;
            this.RMotor.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RMotor.ForeColor = System.Drawing.Color.Blue;
            this.RMotor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.RMotor, "RMotor");
            this.RMotor.Name = "RMotor";
            this.RMotor.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.RMotor.Offline = false;
            this.RMotor.TabIndex = 445;
            this.RMotor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RMotor.WordWrap = false;
            this.RMotor.Click += new System.EventHandler(this.RMotor_Click);
            // 
            // ZPStatusDetail
            // 
            this.ZPStatusDetail.BackColor = System.Drawing.Color.Transparent;
            this.ZPStatusDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZPStatusDetail.ErrorImage = ((System.Drawing.Image)(resources.GetObject("ZPStatusDetail.ErrorImage")));
            this.ZPStatusDetail.Image = ((System.Drawing.Image)(resources.GetObject("ZPStatusDetail.Image")));
            this.ZPStatusDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ZPStatusDetail.InitialImage = ((System.Drawing.Image)(resources.GetObject("ZPStatusDetail.InitialImage")));
            resources.ApplyResources(this.ZPStatusDetail, "ZPStatusDetail");
            this.ZPStatusDetail.Name = "ZPStatusDetail";
            this.ZPStatusDetail.TabIndex = 446;
            this.ZPStatusDetail.TabStop = false;
            this.ZPStatusDetail.Click += new System.EventHandler(this.ZPStatusDetail_Click);
            // 
            // ZStatusDetail
            // 
            this.ZStatusDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(179)))), ((int)(((byte)(179)))));
            this.ZStatusDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZStatusDetail.ErrorImage = ((System.Drawing.Image)(resources.GetObject("ZStatusDetail.ErrorImage")));
            this.ZStatusDetail.Image = ((System.Drawing.Image)(resources.GetObject("ZStatusDetail.Image")));
            this.ZStatusDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ZStatusDetail.InitialImage = ((System.Drawing.Image)(resources.GetObject("ZStatusDetail.InitialImage")));
            resources.ApplyResources(this.ZStatusDetail, "ZStatusDetail");
            this.ZStatusDetail.Name = "ZStatusDetail";
            this.ZStatusDetail.TabIndex = 447;
            this.ZStatusDetail.TabStop = false;
            this.ZStatusDetail.Click += new System.EventHandler(this.ZStatusDetail_Click);
            // 
            // v1
            // 
            this.v1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(214)))), ((int)(((byte)(230)))));
            this.v1.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Flat;
            this.v1.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueBoldUnderlineCenter;
            this.v1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.v1.DecimalPlaces = -1;
            this.v1.Exclusive = false;
            this.v1.Font = new System.Drawing.Font("Tahoma", 6.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.v1.ForeColor = System.Drawing.Color.Blue;
            this.v1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.v1, "v1");
            this.v1.Name = "v1";
            this.v1.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.v1.Offline = false;
            this.v1.TabIndex = 442;
            this.v1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.v1.WordWrap = false;
            this.v1.Click += new System.EventHandler(this.V1Location_Click);
            // 
            // v2
            // 
            this.v2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(214)))), ((int)(((byte)(230)))));
            this.v2.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Flat;
            this.v2.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueBoldUnderlineCenter;
            this.v2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.v2.DecimalPlaces = -1;
            this.v2.Exclusive = false;
            this.v2.Font = new System.Drawing.Font("Tahoma", 6.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.v2.ForeColor = System.Drawing.Color.Blue;
            this.v2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.v2, "v2");
            this.v2.Name = "v2";
            this.v2.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.v2.Offline = false;
            this.v2.TabIndex = 448;
            this.v2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.v2.WordWrap = false;
            this.v2.Click += new System.EventHandler(this.V2Location_Click);
            // 
            // v3
            // 
            this.v3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(214)))), ((int)(((byte)(230)))));
            this.v3.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Flat;
            this.v3.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueBoldUnderlineCenter;
            this.v3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.v3.DecimalPlaces = -1;
            this.v3.Exclusive = false;
            this.v3.Font = new System.Drawing.Font("Tahoma", 6.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.v3.ForeColor = System.Drawing.Color.Blue;
            this.v3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.v3, "v3");
            this.v3.Name = "v3";
            this.v3.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.v3.Offline = false;
            this.v3.TabIndex = 449;
            this.v3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.v3.WordWrap = false;
            this.v3.Click += new System.EventHandler(this.V3Location_Click);
            // 
            // v4
            // 
            this.v4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(214)))), ((int)(((byte)(230)))));
            this.v4.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Flat;
            this.v4.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueBoldUnderlineCenter;
            this.v4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.v4.DecimalPlaces = -1;
            this.v4.Exclusive = false;
            this.v4.Font = new System.Drawing.Font("Tahoma", 6.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.v4.ForeColor = System.Drawing.Color.Blue;
            this.v4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.v4, "v4");
            this.v4.Name = "v4";
            this.v4.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.v4.Offline = false;
            this.v4.TabIndex = 450;
            this.v4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.v4.WordWrap = false;
            this.v4.Click += new System.EventHandler(this.V4Location_Click);
            // 
            // ZMotor
            // 
            this.ZMotor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(179)))), ((int)(((byte)(179)))));
            this.ZMotor.ConsoleBackStyle = Talrelor.DALLENOR.CommonForms.BackgroundStyleType.Flat;
            this.ZMotor.ConsoleFontStyle = Talrelor.DALLENOR.CommonForms.FontStyleType.BlueTahoma8LeftUnderline;
            this.ZMotor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZMotor.DecimalPlaces = -1;
            this.ZMotor.Exclusive = false;
            this.ZMotor.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZMotor.ForeColor = System.Drawing.Color.Blue;
            this.ZMotor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.ZMotor, "ZMotor");
            this.ZMotor.Name = "ZMotor";
            this.ZMotor.NumericFormat = Talrelor.DALLENOR.CommonForms.ConsoleLabel.NumericFormatEnum.NumericFormatRemote;
            this.ZMotor.Offline = false;
            this.ZMotor.TabIndex = 442;
            this.ZMotor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ZMotor.WordWrap = false;
            this.ZMotor.Click += new System.EventHandler(this.ZMotor_Click);
            // 
            // SMSchematicFormRTheta
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.ControlBox = false;
            this.Controls.Add(this.ZMotor);
            this.Controls.Add(this.v4);
            this.Controls.Add(this.v3);
            this.Controls.Add(this.v2);
            this.Controls.Add(this.v1);
            this.Controls.Add(this.ZStatusDetail);
            this.Controls.Add(this.ZPStatusDetail);
            this.Controls.Add(this.RMotor);
            this.Controls.Add(this.consoleStatusLED1);
            this.Controls.Add(this.sealDetails);
            this.Controls.Add(this.consoleLabel9);
            this.Controls.Add(this.consoleLabel8);
            this.Controls.Add(this.tray);
            this.Controls.Add(this.ZPFootLED);
            this.Controls.Add(this.ZPMotor);
            this.Controls.Add(this.consoleLabel3);
            this.Controls.Add(this.ZHomeLED);
            this.Controls.Add(this.ledPanel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DrainLocation);
            this.Controls.Add(this.SealLocation);
            this.Controls.Add(this.WashLocation);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.ZPHomeLED);
            this.Controls.Add(this.pictureBox1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "SMSchematicFormRTheta";
            resources.ApplyResources(this, "$this");
            this.Deactivate += new System.EventHandler(this.SMSchematicFormRTheta_Deactivate);
            this.Activated += new System.EventHandler(this.SMSchematicFormRTheta_Activated);
            this.Resize += new System.EventHandler(this.SMSchematicFormRTheta_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZPHomeLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WashLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SealLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrainLocation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledPanel)).EndInit();
            this.ledPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.autosamplerState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.power)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.powerLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZHomeLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZPMotor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZPFootLED)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sealDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleStatusLED1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RMotor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZPStatusDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZStatusDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.v4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ZMotor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a modal AddLogEntry dialog and returns once the dialog closes.
        /// </summary>
        private void menuItem33_Click(object sender, EventArgs e)
        {
            AddLogEntry ale = new AddLogEntry();
            ale.ShowDialog();
        }

        private void SMSchematicFormRTheta_Resize(object sender, EventArgs e)
        {
            // The caption buttons are cleared again on every resize, so they stay hidden whatever
            // the window state.
            this.ControlBox = false;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
        }

        /// <summary>
        /// Offers to move the Z motor to or away from its home sensor, with the first option
        /// preselected. Cancelling the dialog sends nothing. On OK the safety warning comes first,
        /// then the move.
        /// </summary>
        private void ZMotor_Click(object sender, EventArgs e)
        {
            RadioParameterForm radioParameterForm = new RadioParameterForm(null, "Getting_Started_with_the_ACQUITY_UPLC_Console/monitoring_system_status_and_performance_from_the_console.htm");
            radioParameterForm.Text = Resources.GetString("SM_ZMotor");
            radioParameterForm.Prompt = Resources.GetString("SM_MoveZMotor_Prompt");
            radioParameterForm.Option1 = Resources.GetString("SM_ToHomeSensor");
            radioParameterForm.Option2 = Resources.GetString("SM_OffHomeSensor");
            radioParameterForm.Setting = 0;
            if (radioParameterForm.ShowDialog() == DialogResult.OK)
            {
                ShowSafetyWarning();
                switch (radioParameterForm.Setting)
                {
                    case 0:
                        // Setting 0 is the first option (to home sensor) and 1 is the second (off
                        // home sensor).
                        SMGlobals.Compat(iRemoteSM.Name).ZMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME);
                        break;
                    case 1:
                        SMGlobals.Compat(iRemoteSM.Name).ZMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY);
                        break;
                }
            }
        }

        /// <summary>
        /// Same flow as ZMotor_Click, but it drives the Z-prime axis to its home or away position.
        /// </summary>
        private void ZPMotor_Click(object sender, EventArgs e)
        {
            RadioParameterForm radioParameterForm = new RadioParameterForm(null, "Getting_Started_with_the_ACQUITY_UPLC_Console/monitoring_system_status_and_performance_from_the_console.htm");
            radioParameterForm.Text = Resources.GetString("SM_ZpMotor");
            radioParameterForm.Prompt = Resources.GetString("SM_MoveZpMotor_Prompt");
            radioParameterForm.Option1 = Resources.GetString("SM_ToHomeSensor");
            radioParameterForm.Option2 = Resources.GetString("SM_OffHomeSensor");
            radioParameterForm.Setting = 0;
            if (radioParameterForm.ShowDialog() == DialogResult.OK)
            {
                ShowSafetyWarning();
                switch (radioParameterForm.Setting)
                {
                    case 0:
                        SMGlobals.Compat(iRemoteSM.Name).ZPrimeMoveDiag(ServerLibEnum.ZPrimeAxisLocations.RMT_ZPHOME);
                        break;
                    case 1:
                        SMGlobals.Compat(iRemoteSM.Name).ZPrimeMoveDiag(ServerLibEnum.ZPrimeAxisLocations.RMT_ZPAWAY);
                        break;
                }
            }
        }

        /// <summary>
        /// Lets the operator choose one of nine needle positions, with currentLocation preselected.
        /// The chosen text is mapped back to a NeedlePosition by comparing it with the same
        /// resource strings used to fill the list, so the list entries and the comparisons must use
        /// identical resource keys.
        /// </summary>
        private void SetNeedleLocation(string currentLocation)
        {
            ListParameterForm listParameterForm = new ListParameterForm(null, "Getting_Started_with_the_ACQUITY_UPLC_Console/monitoring_system_status_and_performance_from_the_console.htm");
            listParameterForm.Text = Resources.GetString("SM_NeedlePosition");
            listParameterForm.Prompt = Resources.GetString("SM_MoveNeedleTo");
            listParameterForm.AddChoice(Resources.GetString("SM_Drain"));
            listParameterForm.AddChoice(Resources.GetString("SM_Wash"));
            listParameterForm.AddChoice(Resources.GetString("SM_Seal"));
            listParameterForm.AddChoice(Resources.GetString("SM_V1"));
            listParameterForm.AddChoice(Resources.GetString("SM_V2"));
            listParameterForm.AddChoice(Resources.GetString("SM_V3"));
            listParameterForm.AddChoice(Resources.GetString("SM_V4"));
            listParameterForm.AddChoice(Resources.GetString("SM_FootSensor"));
            listParameterForm.AddChoice(Resources.GetString("SM_PierceVial"));
            listParameterForm.Setting = currentLocation;
            if (listParameterForm.ShowDialog() == DialogResult.OK)
            {
                ShowSafetyWarning();
                // Drain is the fallback when the chosen text matches none of the listed choices.
                ServerLibEnum.NeedlePosition needlePos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_DRAIN;
                // CompareTo returns 0 only for equal strings, so each branch matches one exact
                // localized choice.
                if (listParameterForm.Setting.CompareTo(Resources.GetString("SM_Drain")) == 0)
                    needlePos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_DRAIN;
                else if (listParameterForm.Setting.CompareTo(Resources.GetString("SM_Wash")) == 0)
                    needlePos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_WASH;
                else if (listParameterForm.Setting.CompareTo(Resources.GetString("SM_Seal")) == 0)
                    needlePos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_SEAL;
                else if (listParameterForm.Setting.CompareTo(Resources.GetString("SM_V1")) == 0)
                    needlePos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_V1;
                else if (listParameterForm.Setting.CompareTo(Resources.GetString("SM_V2")) == 0)
                    needlePos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_V2;
                else if (listParameterForm.Setting.CompareTo(Resources.GetString("SM_V3")) == 0)
                    needlePos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_V3;
                else if (listParameterForm.Setting.CompareTo(Resources.GetString("SM_V4")) == 0)
                    needlePos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_V4;
                else if (listParameterForm.Setting.CompareTo(Resources.GetString("SM_FootSensor")) == 0)
                    needlePos = ServerLibEnum.NeedlePosition.RMT_NEEDLE_FOOTSENSOR;
                else if (listParameterForm.Setting.CompareTo(Resources.GetString("SM_PierceVial")) == 0)
                    needlePos = ServerLibEnum.NeedlePosition.RMT_PIERCE_VIAL;

                // The move command is sent only after the safety warning has been shown or
                // skipped.
                SMGlobals.Compat(iRemoteSM.Name).SetNeedlePosition(needlePos);
            }
        }

        /// <summary>
        /// Preselects the Up text. Up is not among the nine choices that SetNeedleLocation adds.
        /// </summary>
        private void UpLocation_Click(object sender, EventArgs e)
        {
            SetNeedleLocation(Resources.GetString("SM_Up"));
        }

        /// <summary>
        /// Each location label opens the needle dialog with its own position preselected. A click
        /// on v1 starts at V1, a click on WashLocation at Wash.
        /// </summary>
        private void V1Location_Click(object sender, EventArgs e)
        {
            SetNeedleLocation(Resources.GetString("SM_V1"));
        }

        private void V2Location_Click(object sender, EventArgs e)
        {
            SetNeedleLocation(Resources.GetString("SM_V2"));
        }

        private void V3Location_Click(object sender, EventArgs e)
        {
            SetNeedleLocation(Resources.GetString("SM_V3"));
        }

        private void V4Location_Click(object sender, EventArgs e)
        {
            SetNeedleLocation(Resources.GetString("SM_V4"));
        }

        private void WashLocation_Click(object sender, EventArgs e)
        {
            SetNeedleLocation(Resources.GetString("SM_Wash"));
        }

        private void SealLocation_Click(object sender, EventArgs e)
        {
            SetNeedleLocation(Resources.GetString("SM_Seal"));
        }

        private void DrainLocation_Click(object sender, EventArgs e)
        {
            SetNeedleLocation(Resources.GetString("SM_Drain"));
        }

        private void SetLED(ConsoleStatusLED led, string s)
        {
            // Only the exact lowercase text "true" lights the LED. Any other value, including
            // "True", turns it off.
            if (s == "true")
                led.Mode = Talrelor.DALLENOR.LED.Mode.On;
            else
                led.Mode = Talrelor.DALLENOR.LED.Mode.Off;      
        }

        /// <summary>
        /// Runs for each poll with the object produced by realtimeThread_RealTimeThreadEvent: a
        /// status XML string, or null when none was read.
        /// </summary>
        private void realtimeThread_DisplayStatusDataEvent(object oStatusXml)
        {
            // Offline is updated before the try block, so it still reflects the connection when
            // parsing fails.
            this.Offline = !iRemoteSM.IsOnLine;
            try
            {
                // Flow buttons on the toolbar are refreshed on every update, whether or not status
                // arrived.
                Globals.ManageFlowButtons(this, this.toolbar);

                if (oStatusXml != null)
                {
                    string s = (string)oStatusXml;
                    XmlDocument doc = new System.Xml.XmlDocument();
                    // Malformed XML throws here. The catch logs it, and root and the LEDs keep
                    // their previous values.
                    doc.LoadXml(s);
                    // root is kept so that the detail popups read the most recent status.
                    root = doc.DocumentElement;

                    // The top form sets the power and status LEDs from the same document that is
                    // parsed here.
                    sampleManagerTopForm.SetLeds(this, doc, powerLed, statusLed);

                    // Image index 1 is shown while this console holds exclusive control, and 0
                    // otherwise.
                    toolbar.SetButtonImage(ConsoleToolBar.ToolButton.MakeSchematicActiveButton, (Globals.Remote.RemoteSystem.IsExclusive == true ? 1 : 0));

                    // Initialization is detected by comparing the State text with the localized
                    // enumeration string, so both must come from the same resources.
                    bool bInit = root["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateInitializing_0");
                    // Like SetLED, only the exact lowercase text "true" counts as exclusive.
                    if (root["IsExclusive"].InnerText == "true")
                    {
                        // When the status reports exclusive control, the form is marked Exclusive
                        // only if this console does not hold it. The button is enabled only for
                        // the holder, and never while the system is initializing.
                        this.Exclusive = !Globals.Remote.RemoteSystem.IsExclusive;
                        // Example: status reports exclusive control, this console holds it, and
                        // the state is not initializing. Exclusive becomes false and the button is
                        // enabled. If another console holds it, Exclusive becomes true and the
                        // button is disabled.
                        toolbar.EnableButton(ConsoleToolBar.ToolButton.MakeSchematicActiveButton, (!bInit && Globals.Remote.RemoteSystem.IsExclusive));
                    }
                    else
                    {
                        // With no exclusive owner the form stays marked Exclusive, and anyone can
                        // press the button unless the system is initializing.
                        this.Exclusive = true;
                        toolbar.EnableButton(ConsoleToolBar.ToolButton.MakeSchematicActiveButton, !bInit);
                    }

                    // Each LED reads one named child of the status root. The Y-axis home sensor
                    // drives consoleStatusLED1, and the Z-prime top sensor drives the foot LED. A
                    // missing element gives null, the InnerText access throws, and the LEDs after
                    // it are not updated on that poll.
                    SetLED(ZPHomeLED, root["ZPaxisHomeSensor"].InnerText);
                    SetLED(ZHomeLED, root["ZaxisHomeSensor"].InnerText);
                    SetLED(consoleStatusLED1, root["YaxisHomeSensor"].InnerText);
                    SetLED(ZPFootLED, root["ZPaxisTopSensor"].InnerText);
                }
                else
                {
                    // With no status, the top form receives a null document for the power and
                    // status LEDs. The axis LEDs and root are left as they were.
                    this.sampleManagerTopForm.SetLeds(this, null, powerLed, statusLed);
                }
            }
            catch (Exception x)
            {
                TraceLog.WriteException(x, "Error in SMSchematicForm2.realtimeThread_DisplayStatusDataEvent");
            }
        }

        /// <summary>
        /// Runs on every activation, including returns from other screens, so polling restarts each
        /// time the form comes forward.
        /// </summary>
        private void SMSchematicFormRTheta_Activated(object sender, EventArgs e)
        {
            if (!this.initialized)
            {
                this.initialized = true;
            }
            this.realtimeThread.EnableUpdates = true;
            // Layout is chosen again on every activation. The CPSO picture and its vial label
            // positions are used only when the unit also has an elevator.
            if (SMGlobals.Compat(iRemoteSM.Name).IsCPSO() && iRemoteSM.HasElevator)
            {
                this.pictureBox1.Image = this.SMRThetaCPSOBmp;
                this.v1.Location = new System.Drawing.Point(237, 405);
                this.v2.Location = new System.Drawing.Point(272, 388);
                this.v3.Location = new System.Drawing.Point(306, 371);
                this.v4.Location = new System.Drawing.Point(340, 356);
            }
            else
            {
                this.pictureBox1.Image = this.SMRThetaBmp;
                this.v1.Location = new System.Drawing.Point(259, 398);
                this.v2.Location = new System.Drawing.Point(307, 371);
                this.v3.Location = new System.Drawing.Point(207, 177);
                this.v4.Location = new System.Drawing.Point(158, 201);
            }
            // F1 help is pointed at the rotary mechanism topic while this form is active, and
            // Deactivate restores the default.
            F1HelpFilter.SetHelpID(this, SMGlobals.HelpFile, Identity.Info().HelpKeyword("RotaryMechanism_Components"));
        }

        /// <summary>
        /// Polling is stopped before control is released, so no status update runs while the reset
        /// is in progress.
        /// </summary>
        private void SMSchematicFormRTheta_Deactivate(object sender, EventArgs e)
        {
            this.realtimeThread.EnableUpdates = false;
            // Leaving the screen always gives up interactive control, so axis moves are only
            // possible while this form is active.
            this.ReleaseAndReset();
            F1HelpFilter.SetDefaultHelpID();
        }

        /// <summary>
        /// Fetches the raw status XML. statusObject stays null when there is no remote or the read
        /// fails, and the display handler then clears the LEDs through SetLeds with null.
        /// </summary>
        private void realtimeThread_RealTimeThreadEvent(out object statusObject)
        {
            statusObject = null;
            try
            {
                if (this.iRemoteSM != null)
                {
                    // The status XML is returned as a string, and the display handler parses it.
                    string statusXml = iRemoteSM.AutosamplerStatusXml;
                    statusObject = statusXml;
                }
            }
            catch (Exception x)
            {
                TraceLog.WriteException(x, "Error in SMSchematicFormRTheta.realtimeThread_RealTimeThreadEvent");
            }
        }

        /// <summary>
        /// Builds the vertical toolbar with four buttons (stop flow, transfer to shared, schematic
        /// active, return home) and adds it to the given form. The button delegates are bound to
        /// this form's handlers.
        /// </summary>
        public ConsoleToolBar AddToolbar(Form f)
        {
            ConsoleToolBar toolBar = new ConsoleToolBar(this.Size, new ConsoleToolBar.ToolButton[] {
                ConsoleToolBar.ToolButton.StopFlow, ConsoleToolBar.ToolButton.TransferToShared, ConsoleToolBar.ToolButton.MakeSchematicActiveButton,  ConsoleToolBar.ToolButton.ReturnHome
             });
            // The toolbar is stretched to the full form height.
            toolBar.Size = new System.Drawing.Size(toolBar.Width, this.Height);
            f.Controls.Add(toolBar);
            toolBar.SetButtonDelegate(ConsoleToolBar.ToolButton.StopFlow, new ConsoleToolBar.ToolButtonDelegate(this.stopFlow_Click));
            // ReturnHome goes to a shared global handler, while StopFlow and the schematic button
            // use this form's handlers. TransferToShared gets no delegate here.
            toolBar.SetButtonDelegate(ConsoleToolBar.ToolButton.ReturnHome, new ConsoleToolBar.ToolButtonDelegate(Globals.ReturnHome_Click));
            toolBar.SetButtonDelegate(ConsoleToolBar.ToolButton.MakeSchematicActiveButton, new ConsoleToolBar.ToolButtonDelegate(this.ActivateSchematic_ButtonClick));
            return toolBar;
        }

        /// <summary>
        /// The toolbar's stop button stops the pump through SMGlobals.
        /// </summary>
        private void stopFlow_Click(object sender, EventArgs e)
        {
            SMGlobals.StopPump();
        }

        /// <summary>
        /// Called both when the form loses focus and from the schematic button while this console
        /// holds exclusive control.
        /// </summary>
        private void ReleaseAndReset()
        {
            // Unticking the hide option makes the safety warning appear again on the next move
            // after leaving this screen.
            if (warningDlg != null)
                warningDlg.hideMessage.Checked = false;

            // Control is released before the autosampler is reset, and the operator is told.
            // Nothing happens when the console is not in interactive mode.
            if (Globals.Remote.RemoteSystem.IsInteractive)
            {
                Globals.Remote.RemoteSystem.ReleaseInteractive();
                iRemoteSM.ResetAutosampler();
                AcquityMessageBox.Show(Resources.GetString("SM_ReturningToNonInteractiveMode"),
                    Resources.GetString("SM_SampleManagerInteractive"),
                    MessageBoxButtons.OK, AcquityMessageBox.MessageType.Informational);
            }
        }

        /// <summary>
        /// Because the display handler enables this button only for the holder or when nobody holds
        /// control, in practice a press either releases control or requests it.
        /// </summary>
        private void ActivateSchematic_ButtonClick(object sender, EventArgs e)
        {
            // The button toggles: the holder of exclusive control releases it, and anyone else
            // requests interactive control.
            if (Globals.Remote.RemoteSystem.IsExclusive)
                this.ReleaseAndReset();
            else
                Globals.Remote.RemoteSystem.RequestInteractive();
        }

        /// <summary>
        /// Shared by every move handler. It blocks until the dialog closes, and only then does the
        /// caller send its command.
        /// </summary>
        private void ShowSafetyWarning()
        {
            // A single dialog is kept so that its hide-message checkbox persists between moves.
            if (warningDlg == null)
                warningDlg = new SMWarnAxisMove();
            // When the box is ticked the move goes ahead without the warning. The dialog result is
            // not checked, so closing it does not cancel the move.
            if (!warningDlg.hideMessage.Checked)
                warningDlg.ShowDialog();
        }

        /// <summary>
        /// Draws the current schematic bitmap with one colour remapped. Only one ColorMap entry is
        /// used, so only that single background colour changes.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Bitmap bmp = (Bitmap)pictureBox1.Image;
            ColorMap[] myMapColors = new ColorMap[1];
            for (int i = 0; i < myMapColors.Length; i++)
                myMapColors[i] = new ColorMap();
            // The colour of the top-left pixel is taken as the image background. Every pixel of
            // that colour is redrawn in the panel inset colour, so the picture blends with
            // whichever schematic bitmap is shown.
            myMapColors[0].OldColor = bmp.GetPixel(0, 0);
            myMapColors[0].NewColor = ConsoleStyles.GetColor(BackgroundStyleType.PanelInset);
            ImageAttributes attribute = new ImageAttributes();
            attribute.SetRemapTable(myMapColors);
            e.Graphics.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height),
                0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, attribute);
            // The ImageAttributes object is released after each paint, because a new one is built
            // on every call.
            attribute.Dispose();
        }

        /// <summary>
        /// Asks for a tray angle between 0 and 360 degrees, starting at 180. The text setting is
        /// parsed with the console's numeric format and truncated toward zero, so 127.9 is sent as
        /// 127.
        /// </summary>
        private void tray_Click(object sender, EventArgs e)
        {
            // Empty help context is passed, unlike the motor dialogs.
            ParameterForm parameterForm = new ParameterForm(String.Empty, String.Empty);
            parameterForm.Text = Resources.GetString("SM_MoveTray");
            parameterForm.Prompt = Resources.GetString("SM_DegFromOrigin");
            parameterForm.Units = Resources.GetString("SM_Degrees");
            parameterForm.Minimum = 0f;
            parameterForm.Maximum = 360f;
            parameterForm.SettingValue = 180f;
            if (parameterForm.ShowDialog() == DialogResult.OK)
                SMGlobals.Compat(iRemoteSM.Name).SetTrayPosition((int)Convert.ToSingle(parameterForm.Setting, AcquityResources.NumericFormat));
        }

        /// <summary>
        /// Builds the seal text from two status values, with force first and then compression, and
        /// shows it at the mouse pointer.
        /// </summary>
        private void sealDetails_Click(object sender, EventArgs e)
        {
            // SealForce is scaled by 100 before display, so 0.25 shows as 25.
            double force = Convert.ToDouble(root["SealForce"].InnerText, AcquityResources.NumericFormat) * 100;

            ShowDetail(true, 0,
                Resources.GetString("SMSchematicForm_Force") + force.ToString()
                + Resources.GetString("SMForceUnits")
                + Resources.GetString("SMSchematicForm_Compression")
                + root["SealCompression"].InnerText
                + Resources.GetString("SMSchematicForm_CompressionUnits"));

        }

        /// <summary>
        /// With doShow false the popup is only hidden. With doShow true it is hidden, moved, given
        /// the new text and shown again.
        /// </summary>
        private void ShowDetail(bool doShow, int size, string detail)
        {
            // The popup is created once with the size of the first call, and later size arguments
            // are ignored.
            if (info == null)
            {
                info = new ComponentInfo(true, size);
            }
            // Hiding first lets a second click replace text that is already open.
            if (info.Visible)
                info.Hide();

            if (doShow)
            {
                // Control.MousePosition is in screen coordinates, and the popup's Location is set
                // from it directly.
                Point p = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                // Centres the popup on the mouse pointer.
                p.Offset(-info.Width / 2, -info.Height / 2);
                info.Location = p;
                info.SetText(detail);
                info.Display(true);
            }
        }

        /// <summary>
        /// Same two-option flow as the Z motors, for the R motor home sensor.
        /// </summary>
        private void RMotor_Click(object sender, EventArgs e)
        {
            RadioParameterForm radioParameterForm = new RadioParameterForm(null, "Getting_Started_with_the_ACQUITY_UPLC_Console/monitoring_system_status_and_performance_from_the_console.htm");
            radioParameterForm.Text = Resources.GetString("SM_RMotor");
            radioParameterForm.Prompt = Resources.GetString("SM_MoveRMotor_Prompt");
            radioParameterForm.Option1 = Resources.GetString("SM_ToHomeSensor");
            radioParameterForm.Option2 = Resources.GetString("SM_OffHomeSensor");
            radioParameterForm.Setting = 0;
            if (radioParameterForm.ShowDialog() == DialogResult.OK)
            {
                ShowSafetyWarning();
                switch (radioParameterForm.Setting)
                {
                    case 0:
                        // The R motor is driven through the X axis diagnostic call.
                        SMGlobals.Compat(iRemoteSM.Name).XMoveDiag(ServerLibEnum.XAxisLocations.RMT_XHOME);
                        break;
                    case 1:
                        SMGlobals.Compat(iRemoteSM.Name).XMoveDiag(ServerLibEnum.XAxisLocations.RMT_XAWAY);
                        break;
                }
            }
        }

        /// <summary>
        /// Does nothing until a status update has stored a root, and otherwise shows the Z-prime
        /// axis's last lost-step count.
        /// </summary>
        private void ZPStatusDetail_Click(object sender, EventArgs e)
        {
            if (root == null)
                return;
            ShowDetail(true, 0,
                    Resources.GetString("SM_LostSteps") + root["LastLostStepsZp"].InnerText);
        }

        /// <summary>
        /// Same as the Z-prime detail, but it reads the Z axis lost-step count.
        /// </summary>
        private void ZStatusDetail_Click(object sender, EventArgs e)
        {
            if (root == null)
                return;
            ShowDetail(true, 0,
                    Resources.GetString("SM_LostSteps") + root["LastLostStepsZ"].InnerText);
        }


    }
}
