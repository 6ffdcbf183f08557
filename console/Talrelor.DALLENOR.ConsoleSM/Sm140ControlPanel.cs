/*
 * Shows the live status of one sample manager instrument as a console panel and lets the user send
 * it commands. ConnectToServer opens the remote system, publishes it in Globals.Remote, sets the
 * global system style and obtains the IRemoteSM interface, then turns on updates from a
 * RealtimeThread. That thread raises two events handled here: one builds a status XML string for
 * the instrument, and the other parses such a string to refresh the temperature labels, state
 * text, LED, lights menu caption and the Offline/Exclusive flags of child console controls. A
 * right-click on the panel opens a popup menu, and clicking a setpoint label opens a ParameterForm
 * dialog; both end in calls on iRemoteSM, guarded by null checks or by catch blocks that log and
 * return false.
 */
namespace Talrelor.DALLENOR
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml;
    using Crownwood.DotNetMagic.Common;
    using Crownwood.DotNetMagic.Controls;
    using Crownwood.DotNetMagic.Menus;
    using Talrelor.DALLENOR.Remote;

    /// <summary>
    /// SM140 Control panel for distributed console.
    /// 
    /// This class represents a panel in the Two-Panel, or Four-Panel Console views.
    /// There will be one for each instrument.
    /// </summary>
    [Guid("2150411D-615E-42d9-8C35-D1B0FE113480"), ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class SM140ControlPanel : UserControl
    {			
        /// <summary>
        /// Created in the constructor and again in ConnectToServer if still null; it also holds the
        /// ConsoleArgs that ReconnectToServer reuses.
        /// </summary>
        private CPConsoleButton cpConsoleButton1 = null;
        /// <summary>
        /// Refreshed from the IsExclusive status element only while online, so when offline it
        /// keeps the last online value; it is pushed to every console child control.
        /// </summary>
        private bool Exclusive = false;
        /// <summary>
        /// Recomputed on each status update from SMGlobals.IsOnline and forced true when no status
        /// string arrives; it drives the lights menu item and the child controls' Offline flag.
        /// </summary>
        private bool isOffline = false;		
        private bool useLongName = false;
        private bool roundedCorners = false;

        /// <summary>
        /// Fetched once when the field is initialised; it supplies the instrument type used to look
        /// up the remote interface and the default help keyword.
        /// </summary>
        private IdentityInfo identityInfo = Identity.Info();
        private string configID;
        /// <summary>
        /// Null until SetConfig or ConnectToServer finds an interface; most callers test it for
        /// null, and the rest rely on their catch blocks.
        /// </summary>
        private IRemoteSM iRemoteSM;
        private RealtimeThread realtimeThread;
        private ConsoleStatusLED statusLEDResource;
        /// <summary>
        /// Localised captions that the status handler swaps into setLightsCommand according to the
        /// reported light state.
        /// </summary>
        private string TURNLIGHTSON;
        private string TURNLIGHTSOFF;
        /// <summary>
        /// True only when the last status reported both the chamber light and the spot light on;
        /// the lights menu click asks for the opposite of this value.
        /// </summary>
        private bool lightsOn = false;
        private Crownwood.DotNetMagic.Menus.PopupMenu popup;
        private Crownwood.DotNetMagic.Menus.MenuCommand setLightsCommand;
        private System.Drawing.Bitmap maskBmp;			// this is just temporary for getting the shape of the LED
        private System.Drawing.Region maskLEDRegion;    // this is the masking region used on the LED 		
        /// <summary>
        /// -1 means no alarm help page is available, and alarmHelp_Click then does nothing; it is
        /// set only while the state is the error state.
        /// </summary>
        private int alarmID = -1;
        private string helpKeyword = null;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;
        /// <summary>
        /// Both points are captured after InitializeComponent so the state text can be moved back
        /// and forth as the alarm icon appears and disappears.
        /// </summary>
        private Point origStateTextLocation;
        private Point origAlarmHelpLocation;
		private System.Windows.Forms.PictureBox alarmHelp;
        private ConsoleStatusLED statusLed;
        private ConsoleLabel label14;
        private ConsoleLabel label16;
        private ConsoleLabel label23;
        private ConsoleLabel columnBox;
        private ConsoleLabel columnTempBox;
        private ConsoleLabel sampleBox;
        private ConsoleLabel sampleTempBox;
        private ConsoleLabel label37;
        private ConsoleLabel consoleLabel1;
        private ConsoleLabel stateText;
        /// <summary>
        /// Filled lazily from iRemoteSM.Name by the InstrumentID property; it stays empty until a
        /// connection exists.
        /// </summary>
        private string instrumentID = "";
        /// <summary>
        /// Null means not yet known; it is set once, from the first status update that has a
        /// connected remote, and then drives the visibility of the column heater labels.
        /// </summary>
        private System.Nullable<bool> hasColumnHtr = null;
        private System.ComponentModel.IContainer components;

        #region Registration

        /// <summary>
        /// Called during COM registration of the assembly so the control is marked safe for
        /// scripting; the unregister function undoes it.
        /// </summary>
        [ComRegisterFunction()]
        public static void RegisterFunction(Type t)
        {
            ComHelper.RegisterSafeForScripting(t);
        }

        [ComUnregisterFunction()]
        public static void UnregisterFunction(Type t)
        {
            ComHelper.UnregisterSafeForScripting(t);
        }
        #endregion
        
        #region Constructor, destructor, and setup

        /// <summary>
        /// Leaves configID null; SetConfig or ConnectToServer has to be called later to reach an
        /// instrument.
        /// </summary>
        public SM140ControlPanel()
        {
            ConstructSMControlPanel();
        }

        public SM140ControlPanel(string id)
        {
            configID = id;
            ConstructSMControlPanel();
        }

        /// <summary>
        /// constructor that support the popup menu on the FPC
        /// </summary>
        public void ConstructSMControlPanel()
        {	
            // All setup shares one try block, so an exception is logged and skips every later
            // step, leaving fields assigned after it, such as the realtime thread, null.
            try
            {
                this.SetStyle(ControlStyles.UserPaint				// don't use the windows draw, but do your own
                            | ControlStyles.AllPaintingInWmPaint	// put all painting commands in the WMPAINT
                            | ControlStyles.DoubleBuffer, true);	// double buffer things

                // A separate LED instance, never added to Controls, used only as a source of
                // bitmaps and for turning status strings into LED modes.
                statusLEDResource = new ConsoleStatusLED();

                Utilities.DemandLoad();
                Resources.Initialize(GetType().Assembly);
                AcquityResources.SetCulture();

                // this must come before any SystemParameters or DeviceParameters functions
                InitializeComponent();
                // Built after InitializeComponent and placed at a fixed point inside the panel.
                cpConsoleButton1 = new CPConsoleButton(this, true);

                cpConsoleButton1.Location = new Point(206, 77);

                // create internal variables
                TURNLIGHTSON = Resources.GetString("SM_TurnLightsOn");
                TURNLIGHTSOFF = Resources.GetString("SM_TurnLightsOff");				

                // create the popup menu
                popup = new Crownwood.DotNetMagic.Menus.PopupMenu();
                // Order matters: the Update handlers below pick Prime and Wash Needle by index 0
                // and 1, so inserting an item ahead of them would give the online check to the
                // wrong commands.
                popup.MenuCommands.AddRange(new MenuCommand[] {
					new MenuCommand(Resources.GetString("SMControlPanel_Prime"), new EventHandler(primeSMMenu_Click)),					
					new MenuCommand(Resources.GetString("SM_WashNeedle"), new EventHandler(washNeedleMenu_Click)),
					setLightsCommand = new MenuCommand(Resources.GetString("SMControlPanel_TurnLights"), new EventHandler(setLightsMenu_Click)),
                    new MenuCommand("-")
                }
                );

                // The launch-console item is added only when this is not the standalone console,
                // so the indexes of the reset and help items vary with that setting.
                if (!CPConsoleButton.IsStandaloneConsole)
					popup.MenuCommands.Add(new MenuCommand(Resources.GetString("Launch_ACQUITY_UPLC_Console"), cpConsoleButton1.LaunchConsoleMenuEvent));

                MenuCommand resetCommand;
				popup.MenuCommands.AddRange(new MenuCommand[] {
					resetCommand = new MenuCommand(Resources.GetString("SM_ResetSM"), new EventHandler(resetMenu_Click)),					
					new MenuCommand(Resources.GetString("SMControlPanel_Help"), new EventHandler(helpMenu_Click))
				});

                // These handlers recompute Enabled from the remote's IsAvailable flag, so the
                // commands are disabled whenever there is no connection.
                popup.MenuCommands[0].Update += new EventHandler(MenuItemOnlineOffline);
                popup.MenuCommands[1].Update += new EventHandler(MenuItemOnlineOffline);

                setLightsCommand.Update += new EventHandler(LightsMenuItemOnlineOffline);

                // Reset is disabled while the remote reports exclusive access, and also when there
                // is no connection.
                resetCommand.Update += new EventHandler(MenuItemNotExclusive);
                /// create the mask Bitmap/region
                maskBmp = statusLEDResource.LEDBitmap(LED.Mode.Amb);
                maskLEDRegion = ConsoleStyles.GetRegion(maskBmp, Color.Black, true);
                /// set the actual mask to the picturebox
                statusLed.Region = maskLEDRegion;

                // Starts the trace log used by every catch block in this class.
                TraceLog.Initialize("AcquityConsoleLog.txt", true);

                helpFile = SMGlobals.HelpFile;

                helpKeyword = identityInfo.HelpKeyword("Setting_the_sample_temperature");

                // Copies are taken so later moves of stateText can be computed from the designer
                // positions rather than from the current ones.
                origStateTextLocation = new Point(stateText.Location.X, stateText.Location.Y);
                origAlarmHelpLocation = new Point(alarmHelp.Location.X, alarmHelp.Location.Y);


                // The thread is created last and only subscribed here; updates stay off until
                // ConnectToServer sets EnableUpdates.
                realtimeThread = new RealtimeThread(this);
                realtimeThread.DisplayStatusDataEvent += new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
                realtimeThread.RealTimeThreadEvent += new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
        }

        /// <summary>
        /// Updates are stopped and both handlers removed before the base dispose, in their own try
        /// because realtimeThread is null if construction failed; removing with new delegate
        /// instances works because delegates compare equal by target and method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                realtimeThread.EnableUpdates = false;
                realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
                realtimeThread.RealTimeThreadEvent -= new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
            }
            catch (Exception)	{
            }
			
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }		
        #endregion

		#region Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SM140ControlPanel));
            this.label14 = new ConsoleLabel();
            this.label16 = new ConsoleLabel();
            this.label23 = new ConsoleLabel();
            this.columnBox = new ConsoleLabel();
            this.columnTempBox = new ConsoleLabel();
            this.sampleBox = new ConsoleLabel();
            this.sampleTempBox = new ConsoleLabel();
            this.label37 = new ConsoleLabel();
            this.consoleLabel1 = new ConsoleLabel();
            this.stateText = new ConsoleLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            this.alarmHelp = new System.Windows.Forms.PictureBox();
            this.statusLed = new ConsoleStatusLED();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnTempBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleTempBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLed)).BeginInit();
            this.SuspendLayout();
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label14.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.label14.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.label14.DecimalPlaces = -1;
            this.label14.Exclusive = false;
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.label14.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.PlainText;
            this.label14.Offline = false;
            this.label14.TabIndex = 127;
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.WordWrap = false;
            this.label14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label16.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.label16.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.label16.DecimalPlaces = -1;
            this.label16.Exclusive = false;
            this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.label16.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.PlainText;
            this.label16.Offline = false;
            this.label16.TabIndex = 126;
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.WordWrap = false;
            this.label16.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label23.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.label23.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.label23.DecimalPlaces = -1;
            this.label23.Exclusive = false;
            this.label23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.label23.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.PlainText;
            this.label23.Offline = false;
            this.label23.TabIndex = 121;
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label23.WordWrap = false;
            this.label23.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            // 
            // columnBox
            // 
            this.columnBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.columnBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.columnBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Menu;
            this.columnBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.columnBox.DecimalPlaces = -1;
            this.columnBox.Exclusive = false;
            this.columnBox.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Underline);
            this.columnBox.ForeColor = System.Drawing.Color.Blue;
            this.columnBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.columnBox, "columnBox");
            this.columnBox.Name = "columnBox";
            this.columnBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.PlainText;
            this.columnBox.Offline = false;
            this.columnBox.TabIndex = 123;
            this.columnBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.columnBox.WordWrap = false;
            this.columnBox.Click += new System.EventHandler(this.columnTempBox_Click);
            this.columnBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            // 
            // columnTempBox
            // 
            this.columnTempBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.columnTempBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.columnTempBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Medium;
            this.columnTempBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.columnTempBox.DecimalPlaces = -1;
            this.columnTempBox.Exclusive = false;
            this.columnTempBox.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.columnTempBox.ForeColor = System.Drawing.Color.Navy;
            this.columnTempBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.columnTempBox, "columnTempBox");
            this.columnTempBox.Name = "columnTempBox";
            this.columnTempBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.PlainText;
            this.columnTempBox.Offline = false;
            this.columnTempBox.TabIndex = 125;
            this.columnTempBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.columnTempBox.WordWrap = false;
            // 
            // sampleBox
            // 
            this.sampleBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.sampleBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.sampleBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Menu;
            this.sampleBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sampleBox.DecimalPlaces = -1;
            this.sampleBox.Exclusive = false;
            this.sampleBox.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Underline);
            this.sampleBox.ForeColor = System.Drawing.Color.Blue;
            this.sampleBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.sampleBox, "sampleBox");
            this.sampleBox.Name = "sampleBox";
            this.sampleBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.PlainText;
            this.sampleBox.Offline = false;
            this.sampleBox.TabIndex = 122;
            this.sampleBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.sampleBox.WordWrap = false;
            this.sampleBox.Click += new System.EventHandler(this.sampleTempBox_Click);
            this.sampleBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            // 
            // sampleTempBox
            // 
            this.sampleTempBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.sampleTempBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.sampleTempBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Medium;
            this.sampleTempBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.sampleTempBox.DecimalPlaces = -1;
            this.sampleTempBox.Exclusive = false;
            this.sampleTempBox.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.sampleTempBox.ForeColor = System.Drawing.Color.Navy;
            this.sampleTempBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.sampleTempBox, "sampleTempBox");
            this.sampleTempBox.Name = "sampleTempBox";
            this.sampleTempBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.PlainText;
            this.sampleTempBox.Offline = false;
            this.sampleTempBox.TabIndex = 124;
            this.sampleTempBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.sampleTempBox.WordWrap = false;
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label37.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.label37.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.label37.DecimalPlaces = -1;
            this.label37.Exclusive = false;
            this.label37.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label37.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            this.label37.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.PlainText;
            this.label37.Offline = false;
            this.label37.TabIndex = 120;
            this.label37.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label37.WordWrap = false;
            this.label37.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            // 
            // consoleLabel1
            // 
            this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.consoleLabel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Normal;
            this.consoleLabel1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.consoleLabel1.DecimalPlaces = -1;
            this.consoleLabel1.Exclusive = false;
            this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
            this.consoleLabel1.Name = "consoleLabel1";
            this.consoleLabel1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.PlainText;
            this.consoleLabel1.Offline = false;
            this.consoleLabel1.TabIndex = 128;
            this.consoleLabel1.WordWrap = false;
            this.consoleLabel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            // 
            // stateText
            // 
            this.stateText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.stateText.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
            this.stateText.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Tiny;
            this.stateText.DecimalPlaces = -1;
            this.stateText.Exclusive = false;
            this.stateText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.stateText.ForeColor = System.Drawing.Color.Navy;
            this.stateText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.stateText, "stateText");
            this.stateText.Name = "stateText";
            this.stateText.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.PlainText;
            this.stateText.Offline = false;
            this.stateText.TabIndex = 172;
            this.stateText.WordWrap = false;
            this.stateText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 6F);
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.TabIndex = 175;
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // alarmHelp
            // 
            this.alarmHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.alarmHelp.Image = ((System.Drawing.Image)(resources.GetObject("alarmHelp.Image")));
            this.alarmHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.alarmHelp, "alarmHelp");
            this.alarmHelp.Name = "alarmHelp";
            this.alarmHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.alarmHelp.TabIndex = 184;
            this.alarmHelp.TabStop = false;
            this.alarmHelp.Visible = false;
            this.alarmHelp.Click += new System.EventHandler(this.alarmHelp_Click);
            // 
            // statusLed
            // 
            this.statusLed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.statusLed, "statusLed");
            this.statusLed.Mode = Talrelor.DALLENOR.LED.Mode.Ready;
            this.statusLed.Name = "statusLed";
            this.statusLed.TabIndex = 185;
            this.statusLed.TabStop = false;
            // 
            // SMControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.Controls.Add(this.statusLed);
            this.Controls.Add(this.alarmHelp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.stateText);
            this.Controls.Add(this.consoleLabel1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.columnBox);
            this.Controls.Add(this.columnTempBox);
            this.Controls.Add(this.sampleBox);
            this.Controls.Add(this.sampleTempBox);
            this.Controls.Add(this.label37);
            this.Name = "SMControlPanel";
            resources.ApplyResources(this, "$this");
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnTempBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sampleTempBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stateText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.alarmHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusLed)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region properties

        /// <summary>
        /// Looks the interface up through Globals.Remote, so a connection must already have been
        /// published there; unlike ConnectToServer it does not turn realtime updates on.
        /// </summary>
        public void SetConfig(string id)
        {
            configID = id;

            bool b = false;
            iRemoteSM = (IRemoteSM)Globals.Remote.GetControlPanelRemoteInterface(configID);
            b = (iRemoteSM != null) ;
            TraceLog.Write(System.Diagnostics.TraceLevel.Info, "ConnectToServer : " + b.ToString(), "SM Control Panel");
        }

        /// <summary>
        /// Setting true reads iRemoteSM.Name at once, so the interface must already be connected;
        /// setting false does not restore the previous label text.
        /// </summary>
        public bool UseLongName
        {
            get { return useLongName; }
            set
            {
                useLongName = value; ;
                if (useLongName)
                {
                    consoleLabel1.Text = iRemoteSM.Name;
                }
            }
        }

        /// <summary>
        /// Read on every layout pass, so a change takes effect on the next OnLayout.
        /// </summary>
        public bool RoundedCorners
        {
            get { return roundedCorners; }
            set { roundedCorners = value; }
        }
        #endregion 

        /// <summary>
        /// Rounded corners are applied before the base layout on each pass, since size changes
        /// alter the outline.
        /// </summary>
        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs levent)
        {
            if( RoundedCorners )
                ConsoleStyles.MakeRoundedCorners(this);
            
            base.OnLayout(levent);
        }

        /// <summary>
        /// not really a 2-way connection, just establishes a connection;
        /// </summary>
        /// <returns></returns>
        private bool ReconnectToServer()
        {
            // Reuses the arguments stored on the console button by the last ConnectToServer call.
            return ConnectToServer(cpConsoleButton1.ConsoleArgs);
        }

        /// <summary>
        /// connect to a SM server
        /// </summary>
        /// <param name="consoleArgs">server name</param>
        /// <returns>Returns True if connection is successfull</returns>
        public bool ConnectToServer(string consoleArgs)
        {
            // The result is true only when the remote system was created and an IRemoteSM
            // interface was found for the instrument type.
            bool b = false;
            if (cpConsoleButton1 == null)
                cpConsoleButton1 = new CPConsoleButton(this, true);
            cpConsoleButton1.ConsoleArgs = consoleArgs;
            Connection connection = new Connection();

            try
            {
                IRemote remote = connection.CreateRemoteSystem(consoleArgs);

                /// save this so that remote console app can access it
                Globals.Remote = remote;
                // The style type is reset to the default on each connect and changed to Syn only
                // if pump 0 exists and answers the IsNanoPump command with true.
                string configXml = remote.RemoteSystem.SystemConfigXml;

                // Set the signal status style to Talrelor
                Globals.systemStyle.Type = SystemTypes.Talrelor;
                IInstrumentBase iPump = remote.RemoteSystem.Pump(0);
                if (iPump != null && iPump.DoCommand("<IsNanoPump/>"))
                    Globals.systemStyle.Type = SystemTypes.Syn;

                // When MassLynx is running, the instrument list replaces the system configuration
                // XML as the input to SetType.
                if( Globals.MassLynxIsRunning() )
                {
                    configXml = remote.RemoteSystem.InstrumentList;
                }
                Globals.systemStyle.SetType(configXml);

				// Looked up by the identity's instrument type, not by configID, so SetConfig and
				// ConnectToServer can reach different interfaces.
				iRemoteSM = (IRemoteSM) remote.GetControlPanelRemoteInterface(identityInfo.InstrumentType);
                b = (iRemoteSM  != null) ;
                TraceLog.Write(System.Diagnostics.TraceLevel.Info, "ConnectToServer : " + b.ToString(), "SM Control Panel");
			}
			catch( Exception ex )
			{
                TraceLog.WriteException(ex);
                b = false;
			}
            // Updates are enabled even after a failure, so the panel keeps polling and shows the
            // not-connected state until an interface appears.
            realtimeThread.EnableUpdates = true;
			return b;
		}

        /// <summary>
        /// Pops up prime system dialog <see cref="Talrelor.ACQUITY.SMPrime"/>
        /// </summary>
        /// <returns></returns>
        public bool ShowPrimeSystem()
        {
            // Returns true whether the user confirms or cancels; false only when an exception is
            // logged, including the one raised if iRemoteSM is null when a prime is confirmed.
            bool retVal = false;
            try
            {
                SMPrime primeDialog = new SMPrime();
                if (primeDialog.ShowDialog() == DialogResult.OK)
                    iRemoteSM.PrimeAutosampler(primeDialog.Primes, primeDialog.SyringOnly);
                retVal = true;
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Gets the instrument ID
        /// </summary>
        public string InstrumentID
        {
            get 
            {
                try
                {
                    // Exceptions from the remote are swallowed, so callers get an empty string
                    // rather than an error while disconnected.
                    if (string.IsNullOrEmpty(instrumentID))
                    {
                        if (iRemoteSM != null)
                            instrumentID = iRemoteSM.Name;
                    }
                }
                catch { }
                return instrumentID; 
            }
        }

        /// <summary>
        /// Pops up wash needle dialog <see cref="Talrelor.ACQUITY.SMWashNeedle"/>
        /// </summary>
        /// <returns></returns>
        public bool ShowWashNeedle()
        {
            // A confirmed dialog with no connection sends nothing but still returns true.
            bool retVal = false;
            try
            {
                SMWashNeedle washNeedle = new SMWashNeedle();
                if (washNeedle.ShowDialog() == DialogResult.OK)
                {
                    // WashNeedle instead of DoCommand because in MLX we can't pass 2 strong washes.						
                    if (iRemoteSM != null)
                        iRemoteSM.WashNeedle(washNeedle.StrongWashUl, washNeedle.WeakWashUl);
                }
                retVal = true;
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Turns on or off the chamber and work lights based on bCurrentState value
        /// Called from the class and from the FPC control panel
        /// </summary>
        /// <param name="bOn">boolean indicating state of both lights</param>
        /// <returns>True if setting lights is successful</returns>
        public bool SetLights(bool bOn)
        {
            bool retVal = false;
            try
            {
                // The request sets both lights to the same state; there is no call here for
                // switching one light alone.
                if (iRemoteSM != null)   // if the sm is busy or goes busy, don't send command
                {
                    iRemoteSM.SetBothLights(bOn);
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
                retVal = false;
            }
            return retVal;
        }

        public bool ColumnStats()
        {
            // Sends nothing to the instrument; the result only says whether an interface is
            // connected.
            bool retVal = false;
            try
            {
                if (iRemoteSM != null)   // if the sm is busy or goes busy, don't send command
                {
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Called from the class and the FPC control panel
        /// </summary>
        /// <returns>True if instrument software is reset</returns>
        public bool ResetInstrument()
        {
            bool retVal = false;
            try
            {
                // Returns false without a connection, or when the remote call throws.
                if (iRemoteSM != null)  // if the sm is busy or goes busy, don't send command
                {
                    iRemoteSM.ResetAutosampler();
                    retVal = true;
                }

            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// show a dialog box to get the new setpoint for the column heater
        /// <see cref="Talrelor.ACQUITY.ParameterForm"/>
        /// </summary>
        /// <returns>True if column heater's temperature is set correctly</returns>
        public bool ShowSetColumnTemp()
        {
            bool retVal = false;
            try
            {
                // The dialog opens only when the instrument is online and has a column heater; a
                // null iRemoteSM throws here and is logged.
                if (iRemoteSM.IsOnLine && iRemoteSM.HasColumnHeater)
                {
                    ParameterForm a = new ParameterForm(null, "Preparing_the_System/Column_Considerations/setting_the_column_temperature.htm");
                    a.Prompt = Resources.GetString("SM_ColumnTemperature");
                    a.OffIsZero = true;
                    a.Units = Resources.GetString("SM_DegreeC");
                    a.Minimum = iRemoteSM.MinColumnHeaterTemp;
                    a.Maximum = iRemoteSM.MaxColumnHeaterTemp;
                    string iSOff = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
                    // The dialog starts from the current setpoint text shown on the panel.
                    a.Setting = this.columnBox.Text;
                    if (a.ShowDialog() == DialogResult.OK)
                    {
                        // if its off, we need to write the Off value, putting a zero in the ICS isn't helping
                        if (a.Setting.ToLower() == iSOff.ToLower())
                            a.Setting = iSOff;
                        // SetTemperature takes both setpoints, so the sample label's current text
                        // is passed to leave the sample setpoint as it is; a differently cased off
                        // entry was first replaced by the exact enumeration string.
                        iRemoteSM.SetTemperature(a.Setting, this.sampleBox.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// show a dialog box to get the setpoint for the sample temperature
        /// <see cref="Talrelor.ACQUITY.ParameterForm"/>
        /// </summary>
        /// <returns></returns>
        public bool ShowSetSampleTemp()
        {
            bool retVal = false;
            try
            {
                // Requires a connected, online instrument; unlike the column dialog the limits are
                // a fixed 4 to 40 degrees rather than values read from the remote.
                if (iRemoteSM.IsOnLine)
                {
                    ParameterForm a = new ParameterForm("acqsm.chm::", "Preparing_the_Sample_Manager/setting_the_sample_temperature.htm");
                    a.OffIsZero = true;
                    a.Prompt = Resources.GetString("SM_SampleTemperature");
                    a.Units = Resources.GetString("SM_DegreeC");
                    a.Minimum = 4;
                    a.Maximum = 40;
                    string iSOff = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
                    a.Setting = this.sampleBox.Text;
                    if (a.ShowDialog() == DialogResult.OK)
                    {
                        // if its off, we need to write the Off value, putting a zero in the ICS isn't helping
                        if (a.Setting.ToLower() == iSOff.ToLower())
                            a.Setting = iSOff;
                        // The column label's current text is passed so that only the sample
                        // setpoint changes.
                        iRemoteSM.SetTemperature(this.columnBox.Text, a.Setting);
                    }
                    retVal = true;



                }
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
                retVal = false;
            }
            return retVal;
        }

        #region Real Time

        /// <summary>
        /// Produces the status object for the realtime thread: null while disconnected or after an
        /// error, otherwise the XML string SMGlobals builds for this instrument's ID.
        /// </summary>
        private void realtimeThread_RealTimeThreadEvent(out Object statusObject)
        {
            statusObject = null;
            try
            {
                if (iRemoteSM != null)   // the remote may not be connected
                {
                    // get the status
                    string status = iRemoteSM.AutosamplerIcsStatus;
                    string s = SMGlobals.StatusXml(InstrumentID);
                    statusObject = s;
                }
            }
            catch (Exception realTimeEx)
            {
                TraceLog.WriteException(realTimeEx);
            }
        }

        /// <summary>
        /// Event handler called from realtimethread, sets connect and disconnect icons
        /// then calls the realtimethreads method checkControls which takes an xml file and 
        /// updates the console controls with the data.  If statusobject is null, the controls
        /// are immediately disabled.
        /// </summary>
        /// <param name="statusObject"></param>
        private void realtimeThread_DisplayStatusDataEvent(object statusObject)
        {
            try
            {
                // The online test comes from SMGlobals for this instrument, separate from whether
                // a status string was received.
                isOffline = !SMGlobals.IsOnline(InstrumentID);

                if (!string.IsNullOrEmpty(statusObject as string))
                {
                    string sIsFalse = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
                    string sIsTrue = "true";
                    // handle the signal status for this instrument

                    // get the data we need from the new status xml					
                    string sStatus = (string)statusObject;
                    XmlDocument statusDoc = new XmlDocument();
                    statusDoc.LoadXml(sStatus);

                    XmlNode statusDocNode = statusDoc.DocumentElement;
                    // Alarm text and its type value are read from this child element, but only
                    // when the state is the error state.
                    XmlNode ledAlarmNode = statusDocNode["LedAlarm"];

                    // check the exclusive flag
                    if (!isOffline)
                        Exclusive = statusDocNode["IsExclusive"].InnerText == sIsTrue;

                    // The heater query is made only once, on the first update that has a
                    // connection, and the cached answer controls all four heater labels.
                    if (!hasColumnHtr.HasValue && iRemoteSM!=null)
                        hasColumnHtr = iRemoteSM.HasColumnHeater;

                    columnTempBox.Visible = hasColumnHtr.HasValue && hasColumnHtr.Value;
                    columnBox.Visible = hasColumnHtr.HasValue && hasColumnHtr.Value;
                    
                    label14.Visible = hasColumnHtr.HasValue && hasColumnHtr.Value;
                    label23.Visible = hasColumnHtr.HasValue && hasColumnHtr.Value;

                    // now update the controls
                    columnTempBox.Text = statusDocNode["ColumnTemperatureDegC"].InnerText;
                    sampleTempBox.Text = statusDocNode["SampleTemperatureDegC"].InnerText;

                    // Each setpoint label shows the off enumeration string when its state element
                    // equals it, and otherwise shows the numeric setpoint.
                    string s = statusDocNode["ColumnTempState"].InnerText;
                    if (s == sIsFalse)
                        s = sIsFalse;
                    else
                        s = statusDocNode["ColumnTempSetPointDegC"].InnerText;
                    columnBox.TruncatedText = s;
                    s = statusDocNode["SampleTempState"].InnerText;
                    if (s == sIsFalse)
                        s = sIsFalse;
                    else
                        s = statusDocNode["SampleTempSetPointDegC"].InnerText;
                    sampleBox.TruncatedText = s;

                    string state = statusDocNode["State"].InnerText;
                    string sErr = Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
                    string sNotReady = Resources.GetICSEnumeration("tSystemState", "SystemStateGettingReady_2");
                    string sRunning = Resources.GetICSEnumeration("tSystemState", "SystemStateRunning_4");
                    string sInit = Resources.GetICSEnumeration("tSystemState", "SystemStateInitializing_0");
                    string sIdle = Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1");

                    // Parsed with the invariant culture, so a value such as 12.5 reads the same
                    // under any locale settings.
                    float iInjThreshold = Convert.ToSingle(statusDocNode["RunCounterThreshold"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
                    float iInjCount = Convert.ToSingle(statusDocNode["RunCounter"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
                    int iWarnings = 0;
                    string s2 = String.Empty;
                    // A warning is raised only for a positive threshold; for example a threshold
                    // of 1000 with 1001 injections warns, while a threshold of 0 never does, and
                    // an empty string clears the button state.
                    if (iInjCount > iInjThreshold && iInjThreshold > 0)
                    {
                        iWarnings++;
                        s2 += Resources.GetString("SMInjectCountWarning");
                    }
                    cpConsoleButton1.SetState(s2);

                    // This sets the color back if the call to setinstrumentstatus set the text in red
                    if (state == sErr)
                        stateText.ConsoleFontStyle = FontStyleType.Control;
                    else
                        stateText.ConsoleFontStyle = FontStyleType.Tiny;

                    if (state == sErr)
                    {
                        if (ledAlarmNode["Text"].InnerText != "")
                        {
                            stateText.TruncatedText = ledAlarmNode["Text"].InnerText;
                            // Servers that SMGlobals recognises by name get -1, so no alarm help
                            // page; otherwise the type value is parsed as a 16-bit number.
                            alarmID = SMGlobals.IsServer140(this.iRemoteSM.Name) ? -1 : Convert.ToInt16(ledAlarmNode["TypeValue"].InnerText);
                            alarmHelp.Visible = true;
                        }
                        else
                        {
                            stateText.TruncatedText = Resources.GetString("SMTopForm_SMError");
                            alarmHelp.Visible = false;
                        }
                    }
                    else if (state == sNotReady || state == sRunning)
                    {
                        // Any function other than inject is shown as its name, a colon and its
                        // text; inject shows only its text.
                        if (statusDocNode["Function"].InnerText != Resources.GetICSEnumeration("tFunction", "Fid_Inject_1001"))
                        {
                            stateText.TruncatedText = statusDocNode["Function"].InnerText + ": " + statusDocNode["FunctionTextID"].InnerText;
                        }
                        else
                        {
                            stateText.TruncatedText = statusDocNode["FunctionTextID"].InnerText;
                        }
                        alarmHelp.Visible = false;
                    }
                    else if (state == sInit)
                    {
                        stateText.TruncatedText = statusDocNode["FunctionTextID"].InnerText;
                        alarmHelp.Visible = false;
                    }
                    else if (state == sIdle)
                    {
                        // The idle state shows text only while waiting on the door; otherwise the
                        // state text is cleared.
                        if (statusDocNode["FunctionTextID"].InnerText == Resources.GetICSEnumeration("tFunctionTextID", "FidState_WaitDoor_10"))
                        {
                            stateText.TruncatedText = statusDocNode["Function"].InnerText + ": " + statusDocNode["FunctionTextID"].InnerText;
                        }							
                        else
                            stateText.TruncatedText = "";
                        alarmHelp.Visible = false;
                    }
                    else
                    {
                        // Any other state string is shown as received.
                        stateText.TruncatedText = statusDocNode["State"].InnerText;
                        alarmHelp.Visible = false;
                    }

                    // The LED mode is mapped from the status string through the off-screen LED
                    // instance.
                    statusLed.Mode = statusLEDResource.StringToMode(statusDocNode["LedState"].InnerText);

                    // check if the chamber and work lights are both on so the checkbox can 
                    // be set accordingly
                    if (statusDocNode["IsChamberLightOn"].InnerText == sIsTrue &&
                        statusDocNode["IsSpotLightOn"].InnerText == sIsTrue)
                    {
                        setLightsCommand.Text = TURNLIGHTSOFF;
                        lightsOn = true;
                    }
                    else
                    {
                        setLightsCommand.Text = TURNLIGHTSON;
                        lightsOn = false;
                    }
                    
                    // The trap valve is read only when the IsNano parameter is true and the status
                    // reports the valve as present; the IsTrapping parameter is true only for the
                    // value On.
                    bool isNano = SystemParameters.ToBool("IsNano");
                    bool hasTrapValve = isNano && statusDocNode["TrapValvePresent"].InnerText == "true";
                    if (hasTrapValve)
                    {
                        bool isTrapping = statusDocNode["TrapValveState"].InnerText == "On";
                        SystemParameters.SetValue("IsTrapping", isTrapping);
                    }
                }
                else
                {
                    // if we cannot connect to remoteSM, set to offline
                    statusLed.Mode = LED.Mode.Offline;
                    this.isOffline = true;
                    stateText.TruncatedText = Resources.GetString("SMControlPanel_NotConnected");
                }

                // With the alarm icon showing, the text stays at its designer position; without
                // it, the text moves left to the icon's X and keeps its own Y.
                if(alarmHelp.Visible)
                    stateText.Location = new Point(origStateTextLocation.X, origStateTextLocation.Y);
                else
                    stateText.Location = new Point(origAlarmHelpLocation.X, origStateTextLocation.Y);
            }
            catch (Exception realTimeEx)
            {
                TraceLog.WriteException(realTimeEx);
            }

            // redraw the control panel, also call the base class paint
            this.Invalidate(true);

            // given the new connection status and online/offline status, enable/disable controls
            foreach (Control cntrl in this.Controls)
            {
                // Only children implementing IConsoleControl receive the flags, so the plain
                // label, the picture box and the LED are left unchanged.
                if (cntrl is IConsoleControl)
                {
                    IConsoleControl consoleControl = (IConsoleControl)cntrl;
                    consoleControl.Offline = this.isOffline;
                    consoleControl.Exclusive = this.Exclusive;
                }
            }
        }

        #endregion

        #region Menu and button click stuff

        private void primeSMMenu_Click(object sender, EventArgs e)
        {
            ShowPrimeSystem();
        }

        private void washNeedleMenu_Click(object sender, EventArgs e)
        {
            ShowWashNeedle();
        }

        private void setLightsMenu_Click(object sender, EventArgs e)
        {
            // Toggles from the last reported state; lightsOn and the caption change only when a
            // later status update reports the new state.
            SetLights(!lightsOn);
        }

        private void resetMenu_Click(object sender, EventArgs e)
        {
            ResetInstrument();
        }

        private void sampleTempBox_Click(object sender, EventArgs e)
        {
            ShowSetSampleTemp();
        }

        private void columnTempBox_Click(object sender, EventArgs e)
        {
            ShowSetColumnTemp();
        }

        /// <summary>
        /// Display popup menu where ever the mouse is clicked on the control panel <see cref="popup"/>
        /// </summary>
        private void SM_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Shared by the panel and most labels, so the point is made screen-relative using
            // whichever control raised the event.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                popup.TrackPopup(((Control)sender).PointToScreen(new Point(e.X, e.Y)));
            }
        }

        #endregion

        #region Temp MenuItem handlers

        /// <summary>
        /// Uses the remote's IsAvailable flag, which can differ from the isOffline value used for
        /// the lights item.
        /// </summary>
        private void MenuItemOnlineOffline(object sender, EventArgs e)
        {
            if (iRemoteSM != null)
                ((MenuCommand)sender).Enabled = iRemoteSM.IsAvailable;
            else
                ((MenuCommand)sender).Enabled = false;
        }

        /// <summary>
        /// Depends on the isOffline value set by the last status update rather than on a fresh
        /// query to the remote.
        /// </summary>
        private void LightsMenuItemOnlineOffline(object sender, EventArgs e)
        {
            if (iRemoteSM != null)
                ((MenuCommand)sender).Enabled = !this.isOffline;
            else
                ((MenuCommand)sender).Enabled = false;
        }

        private void MenuItemNotExclusive(object sender, EventArgs e)
        {
            if (iRemoteSM != null)
            {
                ((MenuCommand)sender).Enabled = !iRemoteSM.IsExclusive;
            }
            else
                ((MenuCommand)sender).Enabled = false;
        }
        #endregion		

        /// <summary>
        /// Static, so every panel instance shares the value set by the last one constructed.
        /// </summary>
        private static string helpFile = null;
        private void helpMenu_Click(object sender, EventArgs e)
        {
            // Always opens the same sample temperature topic, whatever part of the panel was
            // clicked.
            F1HelpFilter.SetHelpID(this, "acqsm.chm::", "Preparing_the_Sample_Manager/setting_the_sample_temperature.htm");
            F1HelpFilter.ShowContextHelp();
        }

        private void alarmHelp_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the last error update supplied an alarm type value.
            if (alarmID == -1)
                return;

            IdentityInfo identityInfo = Identity.Info();

            string helpPath = identityInfo.HelpFile + ".chm";
            string subfileChmName = identityInfo.HelpSubFile + ".chm::";
            string alarmPage;
            // Alarm IDs below 3000 are looked up in the sub help file; for example ID 1234 opens
            // Alarm_Help_1234.htm under the sub-file alarm page, while 3000 and above use the main
            // file's alarm page.
            if (alarmID < 3000)
            {
                alarmPage = identityInfo.HelpSubFileAlarmPage  + "/Alarm_Help_" + Convert.ToString(alarmID) + ".htm";
                F1HelpFilter.SetHelpID(this, subfileChmName, alarmPage, helpPath);
            }
            else
            {
                alarmPage = identityInfo.HelpFileAlarmPage  + "/Alarm_Help_" + Convert.ToString(alarmID) + ".htm";
                F1HelpFilter.SetHelpID(this, "", alarmPage, helpPath);
            }
			
            F1HelpFilter.ShowContextHelp();
            // Restores the general help keyword afterwards so a later F1 press does not reopen the
            // alarm page.
            F1HelpFilter.SetHelpID(this, subfileChmName, helpKeyword, helpPath);
        }
    }
}
