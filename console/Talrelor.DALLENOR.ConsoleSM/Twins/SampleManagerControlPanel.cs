/*
 * Shows a sample manager's live status and sends it commands through a right-click menu and
 * clickable temperature settings. ConnectToServer builds the remote system, picks the brand and
 * style, gets an IRemoteSM through CreateInstrumentInterface, and then turns on RealtimeThread
 * updates. On each cycle the thread's RealTimeThreadEvent fetches a status XML string, and
 * DisplayStatusDataEvent parses it to update the labels, LED and lights menu text. It then pushes
 * the Offline and Exclusive flags to each child IConsoleControl. The menu Update handlers enable
 * or disable each command from iRemoteSM and the last status, and commands act only after
 * SetConfig or ConnectToServer has set iRemoteSM.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Forms;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Menus;

using Talrelor.DALLENOR.Utilities;
using Talrelor.DALLENOR.Version;
using Resources = Talrelor.DALLENOR.CommonForms.Resources;
using Talrelor.DALLENOR.LogWriter;
using Talrelor.DALLENOR.WDS.DataAccess;
using Talrelor.DALLENOR.WDS.Enumeration;
using INSTRUMENTIFCLib;
using LED = Talrelor.DALLENOR.Utilities.LED;
using Talrelor.DALLENOR.Remote;
using Microsoft.Samples;
using SMCPForms;

#endregion
namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Summary description for SampleManagerControlPanel.
    /// </summary>
    internal class SampleManagerControlPanel : System.Windows.Forms.UserControl
    {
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

        private string configID;
        /// <summary>
        /// Null until SetConfig or ConnectToServer gets an interface that casts to IRemoteSM. The
        /// menu Update handlers, the status handlers and most commands test it before use.
        /// </summary>
        private IRemoteSM iRemoteSM;
        /// <summary>
        /// Both light labels are loaded once in the constructor. The status handler swaps one of
        /// them into setLightsCommand.Text to match the reported lights.
        /// </summary>
        private string TURNLIGHTSON;
        private string TURNLIGHTSOFF;

        /// <summary>
        /// Created in the constructor, and again by ConnectToServer if it is still null. It keeps
        /// the ConsoleArgs that ReconnectToServer reuses and receives the needle seal warning text
        /// through SetState.
        /// </summary>
        private CPConsoleButton cpConsoleButton1 = null;
        
        /// <summary>
        /// Set from the IsExclusive status node only while online, so it keeps its last value when
        /// the instrument goes offline. It is copied to every IConsoleControl child after each
        /// status update.
        /// </summary>
        private bool Exclusive = false;
        
        /// <summary>
        /// Set by the status handler from SMGlobals.IsOnline, or forced true when there is no
        /// interface or no status. The lights menu item and all console children read it.
        /// </summary>
        private bool isOffline = false;
        private bool useLongName = false;
        private bool roundedCorners = false;
        private IdentityInfo identityInfo = Identity.Info();
        /// <summary>
        /// True only when the last status reported both the chamber light and the spot light as
        /// "true". The lights menu click sends its opposite.
        /// </summary>
        private bool lightsOn = false;
        private PopupMenu popup;
        private MenuCommand setLightsCommand;
        private RealtimeThread realtimeThread;
        private ConsoleStatusLED statusLEDResource;
        /// <summary>
        /// Bitmap and region are built once in the constructor and assigned as the status LED
        /// control's Region.
        /// </summary>
        private Bitmap maskBmp;
        private Region maskLEDRegion;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;
        /// <summary>
        /// Original positions of the state text and alarm icon. The status handler moves stateText
        /// between them depending on whether the alarm icon is shown.
        /// </summary>
        private Point origStateTextLocation;
        private Point origAlarmHelpLocation;
        private System.Windows.Forms.PictureBox alarmHelp;
        private ConsoleStatusLED statusLed;
        /// <summary>
        /// A value of -1 means no alarm help topic, and alarmHelp_Click then does nothing.
        /// Otherwise it holds the alarm type number taken from the LedAlarm TypeValue node.
        /// </summary>
        private int alarmID = -1;
        /// <summary>
        /// Help topic that alarmHelp_Click restores as the F1 target after showing an alarm page.
        /// </summary>
        private string helpKeyword = null;
        /// <summary>
        /// Cached by the InstrumentID getter from iRemoteSM.Name the first time it can be read.
        /// </summary>
        private string instrumentID = "";
        /// <summary>
        /// Null until the first status with an interface and a status object, then it holds the
        /// column heater answer for the life of the control. It sets whether the four column heater
        /// labels are visible.
        /// </summary>
        private bool? hasColumnHtr = null;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Register and Unregister
        /// <summary>
        /// Runs when the assembly is registered for COM and passes the type to ComHelper.
        /// </summary>
        [ComRegisterFunction]
        public static void RegisterFunction(Type t)
        {
            ComHelper.RegisterSafeForScripting(t);
        }

        /// <summary>
        /// Counterpart of RegisterFunction, run on COM unregistration.
        /// </summary>
        [ComUnregisterFunction]
        public static void UnregisterFunction(Type t)
        {
            ComHelper.UnregisterSafeForScripting(t);
        }
        #endregion

        /// <summary>
        /// The order matters: Resources is initialized before InitializeComponent and before any
        /// GetString call, and the real-time thread is created last. The whole body sits in one
        /// try, so a failure is only logged and leaves later fields unset.
        /// </summary>
        public SampleManagerControlPanel() 
        {
            try
            {
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

                statusLEDResource = new ConsoleStatusLED();

                Utilities.DemandLoad();
                Resources.Initialize(GetType().Assembly);
                DallenorResources.SetCulture();

                InitializeComponent();

                cpConsoleButton1 = new CPConsoleButton(this, true);
                cpConsoleButton1.Location = new Point(206, 77);

                TURNLIGHTSON = Resources.GetString("SM_TurnLightsOn");
                TURNLIGHTSOFF = Resources.GetString("SM_TurnLightsOff");

                // Add context menu
                popup = new PopupMenu();
                popup.MenuCommands.AddRange(new MenuCommand[] {
                                                  new MenuCommand(Resources.GetString("SMControlPanel_Prime"), new System.EventHandler(primeSMMenu_Click)), 
                                                  new MenuCommand(Resources.GetString("SM_WashNeedle"), new System.EventHandler(washNeedleMenu_Click)), 
                                                  setLightsCommand = new MenuCommand(Resources.GetString("SMControlPanel_TurnLights"), new System.EventHandler(setLightsMenu_Click)), 
                                                  new MenuCommand("-"),
                                              });
                // The launch item exists only when the console is not standalone, so the menu has
                // six or seven entries.
                if (!CPConsoleButton.IsStandaloneConsole)
                    popup.MenuCommands.Add(new MenuCommand(Resources.GetString("Launch_DALLENOR_UPLC_Console"), cpConsoleButton1.LaunchConsoleMenuEvent));
                popup.MenuCommands.AddRange(new MenuCommand[] {
                                                  new MenuCommand(Resources.GetString("SM_ResetSM"), new System.EventHandler(resetMenu_Click)), 
                                                  new MenuCommand(Resources.GetString("SMControlPanel_Help"), new System.EventHandler(helpMenu_Click))
                                              });

                // Add update events
                popup.MenuCommands[0].Update += new System.EventHandler(MenuItemOnlineOffline);
                popup.MenuCommands[1].Update += new System.EventHandler(MenuItemOnlineOffline);
                setLightsCommand.Update += new System.EventHandler(LightsMenuItemOnlineOffline);
                // Help is always last, so Count - 2 is always the reset item. With the launch item
                // there are 7 entries and index 5 is reset; without it there are 6 entries and
                // index 4 is reset.
                popup.MenuCommands[popup.MenuCommands.Count - 2].Update += new System.EventHandler(MenuItemNotExclusive);

                // Compute Status LED region
                maskBmp = statusLEDResource.LEDBitmap(LED.Mode.SteadyAmber);
                // The region comes from the steady amber LED bitmap with Color.Black passed to
                // ConsoleStyles.GetRegion. It clips the status LED control to that shape.
                maskLEDRegion = ConsoleStyles.GetRegion(maskBmp, Color.Black, true);
                statusLed.Region = maskLEDRegion;

                TraceLog.Initialize("DallenorConsoleLog.txt", true);

                helpFile = SMGlobals.HelpFile;

                helpKeyword = identityInfo.HelpKeyword("Setting_the_sample_temperature");

                // Copies are taken after InitializeComponent has applied the resource layout, so
                // they hold the designed positions.
                origStateTextLocation = new Point(stateText.Location.X, stateText.Location.Y);
                origAlarmHelpLocation = new Point(alarmHelp.Location.X, alarmHelp.Location.Y);

                // Handlers are wired here, but updates stay off until ConnectToServer sets
                // EnableUpdates.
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
        /// Stores the configuration id only; no interface is created until SetConfig or
        /// ConnectToServer is called.
        /// </summary>
        public SampleManagerControlPanel(string id)
            : this()
        {
            configID = id;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Stop DisplayStatus updates on other thread.
            try
            {
                // Stop RealTime Updates
                realtimeThread.EnableUpdates = false;

                //Unregister other thread property changed events
                realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
                // Updates are stopped and both handlers removed before the controls are disposed,
                // so no status callback touches disposed labels. The empty catch also covers a
                // constructor failure that left realtimeThread null.
                realtimeThread.RealTimeThreadEvent -= new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
            }
            catch (Exception) { }

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SampleManagerControlPanel));
            this.label14 = new Talrelor.DALLENOR.ConsoleLabel();
            this.label16 = new Talrelor.DALLENOR.ConsoleLabel();
            this.label23 = new Talrelor.DALLENOR.ConsoleLabel();
            this.columnBox = new Talrelor.DALLENOR.ConsoleLabel();
            this.columnTempBox = new Talrelor.DALLENOR.ConsoleLabel();
            this.sampleBox = new Talrelor.DALLENOR.ConsoleLabel();
            this.sampleTempBox = new Talrelor.DALLENOR.ConsoleLabel();
            this.label37 = new Talrelor.DALLENOR.ConsoleLabel();
            this.consoleLabel1 = new Talrelor.DALLENOR.ConsoleLabel();
            this.stateText = new Talrelor.DALLENOR.ConsoleLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
            this.alarmHelp = new System.Windows.Forms.PictureBox();
            this.statusLed = new Talrelor.DALLENOR.ConsoleStatusLED();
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
            this.label14.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            this.label14.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NumericValue;
            this.label14.DecimalPlaces = -1;
            this.label14.Exclusive = false;
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.label14.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FourSig;
            this.label14.Offline = false;
            this.label14.TabIndex = 127;
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.WordWrap = false;
            this.label14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label16.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            this.label16.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NumericValue;
            this.label16.DecimalPlaces = -1;
            this.label16.Exclusive = false;
            this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.label16.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FourSig;
            this.label16.Offline = false;
            this.label16.TabIndex = 126;
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.WordWrap = false;
            this.label16.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label23.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            this.label23.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NumericValue;
            this.label23.DecimalPlaces = -1;
            this.label23.Exclusive = false;
            this.label23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.label23.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FourSig;
            this.label23.Offline = false;
            this.label23.TabIndex = 121;
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label23.WordWrap = false;
            this.label23.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            // 
            // columnBox
            // 
            this.columnBox.BackColor = System.Drawing.Color.Transparent;
            this.columnBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            this.columnBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ButtonText;
            this.columnBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.columnBox.DecimalPlaces = -1;
            this.columnBox.Exclusive = false;
            this.columnBox.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Underline);
            this.columnBox.ForeColor = System.Drawing.Color.Blue;
            this.columnBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.columnBox, "columnBox");
            this.columnBox.Name = "columnBox";
            this.columnBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FourSig;
            this.columnBox.Offline = false;
            this.columnBox.TabIndex = 123;
            this.columnBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.columnBox.WordWrap = false;
            this.columnBox.Click += new System.EventHandler(this.columnTempBox_Click);
            this.columnBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            // 
            // columnTempBox
            // 
            this.columnTempBox.BackColor = System.Drawing.Color.Transparent;
            this.columnTempBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            this.columnTempBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextLabel;
            this.columnTempBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.columnTempBox.DecimalPlaces = -1;
            this.columnTempBox.Exclusive = false;
            this.columnTempBox.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.columnTempBox.ForeColor = System.Drawing.Color.Navy;
            this.columnTempBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.columnTempBox, "columnTempBox");
            this.columnTempBox.Name = "columnTempBox";
            this.columnTempBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FourSig;
            this.columnTempBox.Offline = false;
            this.columnTempBox.TabIndex = 125;
            this.columnTempBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.columnTempBox.WordWrap = false;
            // 
            // sampleBox
            // 
            this.sampleBox.BackColor = System.Drawing.Color.Transparent;
            this.sampleBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            this.sampleBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ButtonText;
            this.sampleBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sampleBox.DecimalPlaces = -1;
            this.sampleBox.Exclusive = false;
            this.sampleBox.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, System.Drawing.FontStyle.Underline);
            this.sampleBox.ForeColor = System.Drawing.Color.Blue;
            this.sampleBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.sampleBox, "sampleBox");
            this.sampleBox.Name = "sampleBox";
            this.sampleBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FourSig;
            this.sampleBox.Offline = false;
            this.sampleBox.TabIndex = 122;
            this.sampleBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.sampleBox.WordWrap = false;
            this.sampleBox.Click += new System.EventHandler(this.sampleTempBox_Click);
            this.sampleBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            // 
            // sampleTempBox
            // 
            this.sampleTempBox.BackColor = System.Drawing.Color.Transparent;
            this.sampleTempBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            this.sampleTempBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextLabel;
            this.sampleTempBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.sampleTempBox.DecimalPlaces = -1;
            this.sampleTempBox.Exclusive = false;
            this.sampleTempBox.Font = new System.Drawing.Font("Trebuchet MS", 8.25F);
            this.sampleTempBox.ForeColor = System.Drawing.Color.Navy;
            this.sampleTempBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.sampleTempBox, "sampleTempBox");
            this.sampleTempBox.Name = "sampleTempBox";
            this.sampleTempBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FourSig;
            this.sampleTempBox.Offline = false;
            this.sampleTempBox.TabIndex = 124;
            this.sampleTempBox.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.sampleTempBox.WordWrap = false;
            // 
            // label37
            // 
            this.label37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.label37.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            this.label37.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NumericValue;
            this.label37.DecimalPlaces = -1;
            this.label37.Exclusive = false;
            this.label37.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.label37.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            this.label37.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FourSig;
            this.label37.Offline = false;
            this.label37.TabIndex = 120;
            this.label37.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label37.WordWrap = false;
            this.label37.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            // 
            // consoleLabel1
            // 
            this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.consoleLabel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            this.consoleLabel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.NumericValue;
            this.consoleLabel1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.consoleLabel1.DecimalPlaces = -1;
            this.consoleLabel1.Exclusive = false;
            this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.consoleLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(95)))), ((int)(((byte)(110)))));
            this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
            this.consoleLabel1.Name = "consoleLabel1";
            this.consoleLabel1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FourSig;
            this.consoleLabel1.Offline = false;
            this.consoleLabel1.TabIndex = 128;
            this.consoleLabel1.WordWrap = false;
            this.consoleLabel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SM_MouseUp);
            // 
            // stateText
            // 
            this.stateText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
            this.stateText.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Panel;
            this.stateText.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextLabelBold;
            this.stateText.DecimalPlaces = -1;
            this.stateText.Exclusive = false;
            this.stateText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.stateText.ForeColor = System.Drawing.Color.Navy;
            this.stateText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.stateText, "stateText");
            this.stateText.Name = "stateText";
            this.stateText.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FourSig;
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
            this.alarmHelp.TabIndex = 183;
            this.alarmHelp.TabStop = false;
            this.alarmHelp.Visible = false;
            this.alarmHelp.Click += new System.EventHandler(this.alarmHelp_Click);
            // 
            // statusLed
            // 
            this.statusLed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.statusLed, "statusLed");
            this.statusLed.Mode = Talrelor.DALLENOR.Utilities.LED.Mode.Off;
            this.statusLed.Name = "statusLed";
            this.statusLed.TabIndex = 184;
            this.statusLed.TabStop = false;
            // 
            // SampleManagerControlPanel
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
            this.Name = "SampleManagerControlPanel";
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

        /// <summary>
        /// Connects to one instrument by configuration id through the current Globals.Remote, which
        /// ConnectToServer must already have set. Unlike ConnectToServer, it does not set the brand
        /// or style or turn on updates. The result is only logged.
        /// </summary>
        public void SetConfig(string id)
        {
            configID = id;
            bool ok = false;

            iRemoteSM = CreateInstrumentInterface(configID) as IRemoteSM;
            ok = (iRemoteSM != null);

            TraceLog.Write(TraceLevel.Info, "ConnectToServer : " + ok, "SM Control Panel");
        }

        /// <summary>
        /// The setter reads iRemoteSM.Name, so it should only be set true after a connection.
        /// Setting it false leaves the label text as it was.
        /// </summary>
        public bool UseLongName
        {
            get
            {
                return useLongName;
            }
            set
            {
                useLongName = value;
                if (useLongName)
                {
                    // Display instrument name
                    consoleLabel1.Text = iRemoteSM.Name;
                }
            }
        }

        /// <summary>
        /// Read only in OnLayout, so a change takes effect at the next layout pass.
        /// </summary>
        public bool RoundedCorners
        {
            get
            {
                return roundedCorners;
            }
            set
            {
                roundedCorners = value;
            }
        }

        /// <summary>
        /// Designer layout
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (RoundedCorners)
                ConsoleStyles.MakeRoundedCorners(this);
            base.OnLayout(levent);
        }


        /// <summary>
        /// Filled from iRemoteSM.Name the first time it is empty and an interface exists. Any
        /// exception is swallowed and "" is returned, so callers get "" until the name can be read.
        /// Once set, the value is kept even if iRemoteSM is later replaced.
        /// </summary>
        public string InstrumentID
        {
            get
            {
                try
                {
                    if (String.IsNullOrEmpty(instrumentID))
                    {
                        if (iRemoteSM != null)
                            instrumentID = iRemoteSM.Name;
                    }
                }
                catch
                {
                }
                return instrumentID;
            }
        }

        /// <summary>
        /// Connects again with the console arguments saved on cpConsoleButton1 by the last
        /// ConnectToServer call.
        /// </summary>
        private bool ReconnectToServer()
        {
            return ConnectToServer(cpConsoleButton1.ConsoleArgs);
        }

        /// <summary>
        /// Create the instrument interface.
        /// </summary>
        protected internal virtual IInstrumentBase CreateInstrumentInterface(string config)
        {
            // Virtual, so a derived panel can supply its own interface; this version asks
            // Globals.Remote.
            return Globals.Remote.GetRemoteInterface(config);
        }

        /// <summary>
        /// The steps run in order: create the remote and publish it in Globals.Remote, set the
        /// brand, choose the configuration XML, set the system style, then get the IRemoteSM for
        /// identityInfo.InstrumentType. Any exception is logged and gives false. Real-time updates
        /// are turned on in every case, so a failed connection shows as "not connected" through the
        /// status handler.
        /// </summary>
        public bool ConnectToServer(string consoleArgs)
        {
            bool ok = false;

            if (cpConsoleButton1 == null)
                cpConsoleButton1 = new CPConsoleButton(this, true);

            cpConsoleButton1.ConsoleArgs = consoleArgs;
            Connection connection = new Connection();

            try
            {
                IRemote remote = connection.CreateRemoteSystem(consoleArgs);
                Globals.Remote = remote;

                // obtain configuration
                string systemConfigXml = remote.RemoteSystem.SystemConfigXml;

                // Before making calls to GetRemoteInterface, we must 
                // determine if a MassLynx session is running
                Brand.Set("Dallenor");
                // The brand starts as "Dallenor" and becomes "nanoDallenor" only if pump 0 exists
                // and answers true to IsNanoPump.
                IInstrumentBase pump = remote.RemoteSystem.Pump(0);
                if (pump != null && pump.DoCommand("<IsNanoPump/>"))
                    Brand.Set("nanoDallenor");

                // to avoid starting up iicsagent, 
                // if MassLynx is already running, determine config from the 
                // MassLynx configuration          
                if (Globals.MassLynxIsRunning())
                {
                    // Masslynx is running, use its configuration to determine the system styles
                    systemConfigXml = remote.RemoteSystem.InstrumentList;
                }

                // Set style based on type determined from configuration
                Globals.systemStyle.SetType(systemConfigXml);

                iRemoteSM = CreateInstrumentInterface(identityInfo.InstrumentType) as IRemoteSM;
                ok = (iRemoteSM != null);

                TraceLog.Write(TraceLevel.Info, "ConnectToServer : " + ok, "SM Control Panel");
            }
            catch (Exception eX)
            {
                TraceLog.WriteException(eX);
                ok = false;
            }

            //Start updating button states on other thread.
            realtimeThread.EnableUpdates = true;

            return ok;
        }

        /// <summary>
        /// Returns true when the dialog runs without an exception, including when it is cancelled.
        /// Prime count and syringe-only choice come from the dialog.
        /// </summary>
        public bool ShowPrimeSystem()
        {
            bool success = false;
            try
            {
                SMPrime smPrime = new SMPrime();
                if (smPrime.ShowDialog() == DialogResult.OK)
                    iRemoteSM.PrimeAutosampler(smPrime.Primes, smPrime.SyringOnly);
                success = true;
            }
            catch (Exception eX)
            {
                TraceLog.WriteException(eX);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Cancelling, or having no interface, skips the wash but still returns true; only an
        /// exception gives false.
        /// </summary>
        public bool ShowWashNeedle()
        {
            bool success = false;
            try
            {
                SMWashNeedle smWashNeedle = new SMWashNeedle();
                if (smWashNeedle.ShowDialog() == DialogResult.OK)
                {
                    if (iRemoteSM != null)
                        iRemoteSM.WashNeedle(smWashNeedle.StrongWashUl, smWashNeedle.WeakWashUl);
                }
                success = true;
            }
            catch (Exception eX)
            {
                TraceLog.WriteException(eX);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Returns false when not connected or when the call throws. One call sets both lights to
        /// the same state.
        /// </summary>
        public bool SetLights(bool bOn)
        {
            bool success = false;
            try
            {
                if (iRemoteSM != null)
                {
                    iRemoteSM.SetBothLights(bOn);
                    success = true;
                }
            }
            catch (Exception eX)
            {
                TraceLog.WriteException(eX);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Returns true only when an interface is held; it makes no instrument call.
        /// </summary>
        public bool ColumnStats()
        {
            bool success = false;
            try
            {
                if (iRemoteSM != null)
                {
                    success = true;
                }
            }
            catch (Exception eX)
            {
                TraceLog.WriteException(eX);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Returns false when not connected; otherwise it sends the reset and returns true unless
        /// the call throws.
        /// </summary>
        public bool ResetInstrument()
        {
            bool success = false;
            try
            {
                if (iRemoteSM != null)
                {
                    iRemoteSM.ResetAutosampler();
                    success = true;
                }
            }
            catch (Exception eX)
            {
                TraceLog.WriteException(eX);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Runs only when the instrument is online and has a column heater, and returns false
        /// otherwise. The dialog starts from the shown setpoint, and the limits come from the
        /// instrument.
        /// </summary>
        public bool ShowSetColumnTemp()
        {
            bool success = false;
            try
            {
                if (iRemoteSM.IsOnLine && iRemoteSM.HasColumnHeater)
                {
                    //Changed topic due to changes in help files                     
                    ParameterForm tempForm = new ParameterForm(null, @"Preparing_the_System/Column_Considerations/setting_the_column_temperature.htm");
                    tempForm.Prompt = Resources.GetString("SM_ColumnTemperature");
                    tempForm.OffIsZero = true;
                    tempForm.Units = Resources.GetString("SM_DegreeC");
                    tempForm.Minimum = iRemoteSM.MinColumnHeaterTemp;
                    tempForm.Maximum = iRemoteSM.MaxColumnHeaterTemp;
                    string offsetting = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
                    tempForm.Setting = columnBox.Text;
                    if (tempForm.ShowDialog() == DialogResult.OK)
                    {
                        // A case-insensitive match of the localized off text is replaced with its
                        // exact spelling, so "OFF" becomes the enumeration's own form before it is
                        // sent. The sample setpoint is sent unchanged from sampleBox.
                        if (tempForm.Setting.ToLower() == offsetting.ToLower())
                            tempForm.Setting = offsetting;
                        iRemoteSM.SetTemperature(tempForm.Setting, sampleBox.Text);
                    }
                    success = true;
                }
            }
            catch (Exception eX)
            {
                TraceLog.WriteException(eX);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Runs only when online, with a fixed range of 4 to 40 degrees C, and the dialog starts
        /// from the shown sample setpoint.
        /// </summary>
        public bool ShowSetSampleTemp()
        {
            bool success = false;
            try
            {
                if (iRemoteSM.IsOnLine)
                {

                    ParameterForm tempForm = new ParameterForm("acqsm.chm::", @"Preparing_the_Sample_Manager/setting_the_sample_temperature.htm");
                    tempForm.OffIsZero = true;
                    tempForm.Prompt = Resources.GetString("SM_SampleTemperature");
                    tempForm.Units = Resources.GetString("SM_DegreeC");
                    tempForm.Minimum = 4.0f;
                    tempForm.Maximum = 40.0f;
                    string offsetting = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
                    tempForm.Setting = sampleBox.Text;
                    if (tempForm.ShowDialog() == DialogResult.OK)
                    {
                        if (tempForm.Setting.ToLower() == offsetting.ToLower())
                            tempForm.Setting = offsetting;
                        // The heater is on unless the text is the off value or parses to 0, since
                        // OffIsZero lets 0 mean off. For example, "25" sends on with 25 and "0"
                        // sends off. The off-text test comes first, so the culture-dependent parse
                        // never sees the off word. The value sent is parsed from SettingInvariant
                        // with invariant culture.
                        bool isOn = ((tempForm.Setting.ToLower() != offsetting.ToLower()) && (Convert.ToSingle(tempForm.Setting) != 0));
                        iRemoteSM.SetSampleTemp(isOn, Convert.ToSingle(tempForm.SettingInvariant, System.Globalization.NumberFormatInfo.InvariantInfo));
                    }
                    success = true;
                }
            }
            catch (Exception eX)
            {
                TraceLog.WriteException(eX);
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Output handler for the real-time thread. It reads AutosamplerIcsStatus first, then
        /// passes on the status XML for InstrumentID. statusObject stays null when there is no
        /// interface or a call throws, and the display handler then shows the not-connected state.
        /// </summary>
        private void realtimeThread_RealTimeThreadEvent(out object statusObject)
        {
            statusObject = null;
            try
            {
                if (iRemoteSM != null)
                {
                    // if no connection, sets LastError
                    string status = iRemoteSM.AutosamplerIcsStatus;

                    string smStatusXml = SMGlobals.StatusXml(InstrumentID);

                    statusObject = smStatusXml;
                }
            }
            catch (Exception eX)
            {
                // This can happen if we lose connection to a server.
                TraceLog.WriteException(eX);
            }
        }

        /// <summary>
        /// Parses the status XML and refreshes every display element. The XmlNode indexer returns
        /// null for an absent element, so a missing node throws. The catch logs it and leaves the
        /// elements not yet reached as they were, but the redraw and child flag updates after the
        /// try still run.
        /// </summary>
        private void realtimeThread_DisplayStatusDataEvent(object statusObject)
        {
            try
            {
                if (iRemoteSM != null)
                    isOffline = !SMGlobals.IsOnline(InstrumentID);

                if (iRemoteSM != null && statusObject != null)
                {
                    string offsetting = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");
                    string onsetting = "true";

                    string smStatusXml = (string)statusObject;

                    XmlDocument statusDoc = new XmlDocument();
                    statusDoc.LoadXml(smStatusXml);
                    XmlNode smStatusData = statusDoc.DocumentElement;

                    XmlNode ledAlarm = smStatusData["LedAlarm"];

                    if (!isOffline)
                        Exclusive = (smStatusData["IsExclusive"].InnerText == onsetting);

                    if (!hasColumnHtr.HasValue)
                        hasColumnHtr = iRemoteSM.HasColumnHeater;
                    // The four column heater labels show or hide together from the cached heater
                    // answer.
                    columnTempBox.Visible = hasColumnHtr.HasValue && hasColumnHtr.Value;
                    columnBox.Visible = hasColumnHtr.HasValue && hasColumnHtr.Value;
                    label14.Visible = hasColumnHtr.HasValue && hasColumnHtr.Value;
                    label23.Visible = hasColumnHtr.HasValue && hasColumnHtr.Value;

                    columnTempBox.Text = smStatusData["ColumnTemperatureDegC"].InnerText;
                    sampleTempBox.Text = smStatusData["SampleTemperatureDegC"].InnerText;

                    // A temperature box shows the off text when its state equals the localized off
                    // value, and otherwise shows the setpoint in degrees C. The sample box below
                    // uses the same rule.
                    string columnTempState = smStatusData["ColumnTempState"].InnerText;
                    if (columnTempState == offsetting)
                        columnTempState = offsetting;
                    else
                        columnTempState = smStatusData["ColumnTempSetPointDegC"].InnerText;
                    columnBox.TruncatedText = columnTempState;

                    string sampleTempState = smStatusData["SampleTempState"].InnerText;
                    if (sampleTempState == offsetting)
                        sampleTempState = offsetting;
                    else
                        sampleTempState = smStatusData["SampleTempSetPointDegC"].InnerText;
                    sampleBox.TruncatedText = sampleTempState;

                    string state = smStatusData["State"].InnerText;

                    string stateError = Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
                    string stateGettingReady = Resources.GetICSEnumeration("tSystemState", "SystemStateGettingReady_2");
                    string stateOn = Resources.GetICSEnumeration("tSystemState", "SystemStateRunning_4");
                    string stateStarting = Resources.GetICSEnumeration("tSystemState", "SystemStateInitializing_0");
                    string stateStandby = Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1");

                    float runCounterThreshold = Convert.ToSingle(smStatusData["RunCounterThreshold"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
                    float runCounter = Convert.ToSingle(smStatusData["RunCounter"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);

                    int iconsVisible = 0;
                    string counterText = "";
                    // The warning appears only when the threshold is positive and the counter is
                    // strictly above it. With a threshold of 1000, a count of 1001 warns and 1000
                    // does not; a threshold of 0 never warns. An empty string is passed otherwise.
                    if (runCounter > runCounterThreshold && runCounterThreshold > 0)
                    {
                        iconsVisible++;
                        // "WARNING: Needle Seal Injection Counter Threshold Exceeded\n"
                        counterText += Resources.GetString("SMInjectCountWarning");
                    }
                    cpConsoleButton1.SetState(counterText);

                    if (state == stateError)
                        stateText.ConsoleFontStyle = FontStyleType.WarningText;
                    else
                        stateText.ConsoleFontStyle = FontStyleType.TextLabelBold;
                    // In the error state, the alarm text is shown when present and the alarm icon
                    // is enabled. The alarm number becomes -1 for instruments that
                    // SMGlobals.IsServer140 reports by name, which disables the alarm help.
                    if (state == stateError)
                    {
                        if (ledAlarm["Text"].InnerText != "")
                        {
                            stateText.TruncatedText = ledAlarm["Text"].InnerText;
                            this.alarmID = SMGlobals.IsServer140(iRemoteSM.Name) ? -1 : Convert.ToInt16(ledAlarm["TypeValue"].InnerText);
                            alarmHelp.Visible = true;
                        }
                        else
                        {
                            stateText.TruncatedText = Resources.GetString("SMTopForm_SMError");
                            alarmHelp.Visible = false;
                        }
                    }
                    else if (state == stateGettingReady || state == stateOn)
                    {
                        // While running or getting ready, the text reads "Function: text" unless
                        // the function is the inject function, which shows only its function text.
                        if (smStatusData["Function"].InnerText != Resources.GetICSEnumeration("tFunction", "Fid_Inject_1001"))
                        {
                            stateText.TruncatedText = smStatusData["Function"].InnerText + ": " + smStatusData["FunctionTextID"].InnerText;
                        }
                        else
                        {
                            stateText.TruncatedText = smStatusData["FunctionTextID"].InnerText;
                        }
                        alarmHelp.Visible = false;
                    }
                    else if (state == stateStarting)
                    {
                        stateText.TruncatedText = smStatusData["FunctionTextID"].InnerText;
                        alarmHelp.Visible = false;
                    }
                    else if (state == stateStandby)
                    {
                        // Always display waiting for door message.
                        if (smStatusData["FunctionTextID"].InnerText == Resources.GetICSEnumeration("tFunctionTextID", "FidState_WaitDoor_10"))
                        {
                            stateText.TruncatedText = smStatusData["Function"].InnerText + ": " + smStatusData["FunctionTextID"].InnerText;
                        }
                        else
                            stateText.TruncatedText = "";
                        alarmHelp.Visible = false;
                    }
                    else
                    {
                        stateText.TruncatedText = smStatusData["State"].InnerText;
                        alarmHelp.Visible = false;
                    }
                    statusLed.Mode = statusLEDResource.StringToMode(smStatusData["LedState"].InnerText);

                    // Both lights must report "true" for the menu to offer turning them off. One
                    // light on is treated as off, so the next click turns both on.
                    if (smStatusData["IsChamberLightOn"].InnerText == onsetting &&
                        smStatusData["IsSpotLightOn"].InnerText == onsetting)
                    {
                        setLightsCommand.Text = TURNLIGHTSOFF;
                        lightsOn = true;
                    }
                    else
                    {
                        setLightsCommand.Text = TURNLIGHTSON;
                        lightsOn = false;
                    }

                    // Trapping state is published to SystemParameters only on nano systems that
                    // report a trap valve, with "On" meaning trapping.
                    bool hasTrapValve = SystemParameters.ToBool("IsNano")
                                      && (smStatusData["TrapValvePresent"].InnerText == "true");

                    if (hasTrapValve)
                    {
                        bool isTrapping = smStatusData["TrapValveState"].InnerText == "On"; 
                        SystemParameters.SetValue("IsTrapping", isTrapping);
                    }
                }
                else
                {
                    // Reached when there is no interface or no status object: red LED, offline
                    // flag and a not-connected message.
                    statusLed.Mode = LED.Mode.SteadyRed;
                    isOffline = true;
                    stateText.TruncatedText = Resources.GetString("SMControlPanel_NotConnected");
                }
                // With the alarm icon shown, the text stays at its designed spot. Otherwise it
                // moves left to the icon's X so it takes the icon's place.
                if (alarmHelp.Visible)
                    stateText.Location = new Point(origStateTextLocation.X, origStateTextLocation.Y);
                else
                    stateText.Location = new Point(origAlarmHelpLocation.X, origStateTextLocation.Y);
            }
            catch (Exception eX)
            {
                TraceLog.WriteException(eX);
            }

            // The redraw and the flag push run even after a parse failure, so children always get
            // the latest Offline and Exclusive values.
            Invalidate(true);

            // Update unique controls on web button for proper offline/online state.
            foreach (Control ctrl in Controls)
            {
                IConsoleControl consoleCtrl = ctrl as IConsoleControl;
                if (consoleCtrl != null)
                {
                    consoleCtrl.Offline = isOffline;
                    consoleCtrl.Exclusive = Exclusive;
                }
            }
        }

        private void primeSMMenu_Click(object sender, System.EventArgs e)
        {
            ShowPrimeSystem();
        }

        private void washNeedleMenu_Click(object sender, System.EventArgs e)
        {
            ShowWashNeedle();
        }

        private void setLightsMenu_Click(object sender, System.EventArgs e)
        {
            // Sends the opposite of the light state from the last status, not a state read live
            // from the instrument.
            SetLights(!lightsOn);
        }

        private void resetMenu_Click(object sender, System.EventArgs e)
        {
            ResetInstrument();
        }

        private void sampleTempBox_Click(object sender, System.EventArgs e)
        {
            ShowSetSampleTemp();
        }

        private void columnTempBox_Click(object sender, System.EventArgs e)
        {
            ShowSetColumnTemp();
        }

        /// <summary>
        /// Wired to the panel and to most labels, so a right-click anywhere on them opens the menu.
        /// Coordinates are converted through the sender because they are relative to the control
        /// that was clicked.
        /// </summary>
        private void SM_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                popup.TrackPopup(((Control)sender).PointToScreen(new Point(e.X, e.Y)));
            }
        }

        /// <summary>
        /// Update handler for prime and wash; they are enabled only while the instrument reports
        /// IsAvailable.
        /// </summary>
        private void MenuItemOnlineOffline(object sender, System.EventArgs e)
        {
            if (iRemoteSM != null)
                ((MenuCommand)sender).Enabled = iRemoteSM.IsAvailable;
            else
                ((MenuCommand)sender).Enabled = false;
        }

        /// <summary>
        /// Uses isOffline from the last status update rather than querying the instrument.
        /// </summary>
        private void LightsMenuItemOnlineOffline(object sender, System.EventArgs e)
        {
            if (iRemoteSM != null)
                ((MenuCommand)sender).Enabled = !isOffline;
            else
                ((MenuCommand)sender).Enabled = false;
        }

        /// <summary>
        /// Update handler for reset: disabled while the instrument reports exclusive use, which is
        /// queried live on each menu update.
        /// </summary>
        private void MenuItemNotExclusive(object sender, System.EventArgs e)
        {
            if (iRemoteSM != null)
                ((MenuCommand)sender).Enabled = (iRemoteSM.IsExclusive == false);
            else
                ((MenuCommand)sender).Enabled = false;
        }

        private void helpMenu_Click(object sender, System.EventArgs e)
        {
            // Points F1 help at the sample temperature topic in acqsm.chm and opens it.
            F1HelpFilter.SetHelpID(this, "acqsm.chm::", @"Preparing_the_Sample_Manager/setting_the_sample_temperature.htm");
            F1HelpFilter.ShowContextHelp();
        }

        /// <summary>
        /// Opens the help page for the current alarm, then restores the default topic. Numbers
        /// below 3000 use the sub-help file's alarm page, so alarm 1234 gives HelpSubFileAlarmPage
        /// + "/Alarm_Help_1234.htm". Numbers of 3000 and above use the main help file's alarm page
        /// with no sub-file prefix.
        /// </summary>
        private void alarmHelp_Click(object sender, System.EventArgs e)
        {
            if (alarmID == -1)
                return;

            IdentityInfo identity = Identity.Info();

            string helpFile = identity.HelpFile + ".chm";
            string helpFileWithID = identity.HelpSubFile + ".chm::";
            string helpAlarmTopic;
            if (alarmID < 3000)
            {
                helpAlarmTopic = identity.HelpSubFileAlarmPage + @"/Alarm_Help_" + Convert.ToString(alarmID) + ".htm";
                F1HelpFilter.SetHelpID(this, helpFileWithID, helpAlarmTopic, helpFile);
            }
            else
            {
                helpAlarmTopic = identity.HelpFileAlarmPage + @"/Alarm_Help_" + Convert.ToString(alarmID) + ".htm";
                F1HelpFilter.SetHelpID(this, "", helpAlarmTopic, helpFile);
            }
            F1HelpFilter.ShowContextHelp();
            // Restores the F1 target to helpKeyword so later F1 presses do not stay on the alarm
            // page.
            F1HelpFilter.SetHelpID(this, helpFileWithID, helpKeyword, helpFile);
        }

        /// <summary>
        /// A static field shared by every instance; each constructor assigns it from
        /// SMGlobals.HelpFile.
        /// </summary>
        private static string helpFile = null;

    }
}
