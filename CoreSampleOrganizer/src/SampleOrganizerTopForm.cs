/*
 * Draws the plate storage unit's shelves, the plate held in the sampler, and the unit's
 * temperatures, status text and LEDs, and builds the menus and toolbar for scanning, configuring,
 * resetting and maintenance. A RealtimeThread repeatedly calls realtimeThread_RealTimeThreadEvent
 * to fetch status XML, then passes that result to realtimeThread_DisplayStatusDataEvent. That
 * handler updates the per-shelf data in shelfData and the busy flags, then calls
 * RevealConfiguration to place the shelf labels. The shelf arrays are indexed so that slot 0 is
 * the fixed sampler position and slots 1..MaxShelf are shelves. Scan and configure commands start
 * a BackgroundWorker that watches the busy flags the status handler sets, and rereads the layout
 * when they clear.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using Talrelor.DALLENOR;
using Talrelor.DALLENOR.Remote;
using static Talrelor.DALLENOR.Remote.ServerLibEnum;
using Microsoft.Samples;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Summary description for SampleOrganizerTopForm.
	/// </summary>
	public class SampleOrganizerTopForm : ConsoleForm
	{
		const int TopShelfX = 60;
		const int TopShelfY = 7;
		const int ShelfHeight = 23;
		const int ShelfWidth = 165;
		const int ShelfSeparatorHeight = 0;
		/// <summary>
		/// shelves, positions and shelfData are sized MaxPlate (22): slot 0 is the fixed sampler
		/// position and slots 1 to 21 are the MaxShelf shelves.
		/// </summary>
		public const int MaxShelf = 21;
		public const int MaxPlate = MaxShelf + 1;
		const int ShelfSpaceMM = 10;
    private ConsolePanel panel2;
    private ConsoleLabel label5;
    private ConsoleLabel label29;
    private ConsoleLabel label33;
    private ConsoleLabel label34;
    private ConsoleLabel ambientTempBox;
    private ConsoleLabel label37;
    private ConsoleLabel label6;
    private ConsoleLabel label3;
    private Crownwood.DotNetMagic.Menus.MenuControl topMenu;
    string columnTempSetPoint; //added to store the current setting. for flow up/dn menu
    RealtimeThread realtimeThread = null;

    /// <summary>
    /// Both arrays are filled from index 1 by AddPlateLabels and AddPositionLabels. The constructor
    /// then sets shelves[0] to the designer's fixedPlatePosition label, and positions[0] stays
    /// null.
    /// </summary>
    ConsoleLabel[] shelves = null;
    ConsoleLabel[] positions = null;
    /// <summary>
    /// Per-position plate data, written by RevealConfiguration from the plate configuration and by
    /// the status handler from the live plate status.
    /// </summary>
    WElevShelfData[] shelfData = null;	
    /// <summary>
    /// Y pixel coordinate inside ElevatorPanel for each shelf row. Entry i belongs to shelf i+1,
    /// and index 0 has the largest Y, so it is drawn lowest on screen.
    /// </summary>
    int[] yLabel = new int[MaxShelf];
    private ConsoleLabel label4;
    private ConsoleLabel label7;
    private ConsoleLabel elevTempSetBox;
    private ConsoleLabel elevTempBox;
    private System.Windows.Forms.Panel sampleManagerPanel;
    private ConsoleLabel platePosition0;
    private ConsoleLabel fixedPlatePosition;
    private ConsoleLabel fixedPositionLabel;
    private ConsoleLabel positionLabel0;  
    private ConsoleLabel stateText;
    bool isInitializing = false;
    bool initialized = false;
    private ConsolePanel ledPanel;
    private ConsoleLabel lampState;
    private ConsoleLabel power;
		
		IRemoteSM iRemoteSM = null;
		public ConsoleToolBar toolbar = null;


    string helpKeyword = null;
    ComponentInfo info = null;
    private System.ComponentModel.IContainer components = null;
    internal ConsoleStatusLED powerLed;
    internal ConsoleStatusLED statusLed;
    private ConsoleStatusLED statusLEDResource;
    private Microsoft.Samples.LocalizationFilter localizationFilter1;
    static string helpFile;
    static string parentHelpFile;

    /// <summary>
    /// Read from the configuration's ShelfCount element; RevealConfiguration stops drawing when it
    /// falls outside 0..MaxShelf.
    /// </summary>
    int shelfCount = MaxPlate;
    /// <summary>
    /// Plate number reported as held by the sampler, or -1 when none; status value 0 is stored as
    /// -1.
    /// </summary>
    int shuttlePlateNumber = -1;
    IdentityInfo identityInfo = Identity.Info();
    /// <summary>
    /// Matches the 134x14 size AddPlateLabels gives each shelf label; a shelf with no plate height
    /// is drawn as a 4-pixel bar of this width.
    /// </summary>
    Size defaultPlateSize = new Size(134, 14);

		internal bool isScanning = false;
    internal bool isConfiguring = false;
    internal bool isBusy = false;
    internal bool scanUpdateSchematicForm = false;
    private System.Windows.Forms.Panel ElevatorPanel;
    /// <summary>
    /// Set once plate rows are parsed. The status handler then redraws from cached data and stops
    /// refetching the configuration on every update.
    /// </summary>
    bool platesInitialized = false;

    /// <summary>
    /// ScanProc2 polls every sleepingTime ms, so it waits about 5 s for a scan to start and up to
    /// about 60 s for it to end.
    /// </summary>
    internal const int maxWaitStart = 5;
    internal const int maxWaitScan = 60;
    internal const int sleepingTime = 1000;

    /// <summary>
    /// True while the scan BackgroundWorker is running; it disables scan and configure commands and
    /// stops the status handler from starting a second worker.
    /// </summary>
    internal bool scanThread = false; 
    /// <summary>
    /// Kept only on this side: set when motors are disabled, cleared by a reset. No status field
    /// refreshes it.
    /// </summary>
    internal bool isSMMotorCurrentDisabled = false;
    bool isSOShelfCheckCurrentDisabled = false;
    bool isCPSO = false;
    internal bool isSOPlateSensorOn = false;
    internal BackgroundWorker scanBackgroundWorker;

    /// <summary>
    /// Token passed to AcquityResources.GetICSEnumeration to decode state strings; the constructor
    /// switches it for two product IDs.
    /// </summary>
    internal string icsTokenName = "AcquitySM";
    string smConfigXML = null;
    string configurationXML = null;

		/// <summary>
		/// Designer constructor: builds the controls without a remote connection, so the shelf
		/// arrays and realtime thread are never created.
		/// </summary>
		public SampleOrganizerTopForm() {
			try {
				InitializeComponent();
				SOTypeBasedInit();
				helpFile = "";
				parentHelpFile = identityInfo.HelpFile +".chm";
			}
			catch(Exception ex) {
				TraceLog.WriteException(ex);
			}
		}

		/// <summary>
		/// Must run after InitializeComponent: it replaces the panel image InitializeComponent set
		/// whenever isCPSO is already true.
		/// </summary>
		private void SOTypeBasedInit() {
			scanBackgroundWorker = new BackgroundWorker();
			if (isCPSO) {
				ElevatorPanel.BackgroundImage = CoreSampleOrganizer.CPSOImage;
			}
		}

		/// <summary>
		/// isCPSO is settled before InitializeComponent and SOTypeBasedInit run, and yLabel is
		/// filled before the label builders read it. A failed compatibility lookup falls back to
		/// the default token and the non-CPSO layout.
		/// </summary>
		public SampleOrganizerTopForm(IRemoteSM iRemote) {
			iRemoteSM = iRemote;
			ProductId mgr = ProductId.RMT_SM_XY_PID;
			try {
				mgr = SMGlobals.Compat(iRemoteSM.Name).ProductID;
			} catch {}
			// For these two product IDs, status enumerations are decoded with the alternate token
			// instead of the default.
			if (mgr == ProductId.RMT_CPSM_DI_PID || mgr == ProductId.RMT_CPSM_BIO_DI_PID)
				icsTokenName = "AcquitySMDI";
			try {
				isCPSO = SMGlobals.Compat(iRemoteSM.Name).IsCPSO();
			}
			catch {
				isCPSO = false;
			}
			//ICS ElevShelfLoc
			if (!isCPSO) {
				// Non-CPSO layout: 21 rows spaced about 19 to 20 pixels apart, from Y 400 for
				// shelf 1 up to Y 9 for shelf 21.
				yLabel[0] = 400;
				yLabel[1] = 380;
				yLabel[2] = 361;
				yLabel[3] = 341;
				yLabel[4] = 322;
				yLabel[5] = 302;
				yLabel[6] = 283;
				yLabel[7] = 263;
				yLabel[8] = 244;
				yLabel[9] = 224;
				yLabel[10] = 204;
				yLabel[11] = 185;
				yLabel[12] = 165;
				yLabel[13] = 146;
				yLabel[14] = 127;
				yLabel[15] = 107;
				yLabel[16] = 87;
				yLabel[17] = 67;
				yLabel[18] = 48;
				yLabel[19] = 29;
				yLabel[20] = 9;
			}
			else {
				// CPSO layout: entries 4, 5 and 6 share Y 312, so shelves 5, 6 and 7 are drawn at
				// the same row.
				yLabel[0] = 398;
				yLabel[1] = 377;
				yLabel[2] = 356;
				yLabel[3] = 334;
				yLabel[4] = 312;
				yLabel[5] = 312;
				yLabel[6] = 312;
				yLabel[7] = 291;
				yLabel[8] = 269;
				yLabel[9] = 248;
				yLabel[10] = 226;
				yLabel[11] = 205;
				yLabel[12] = 183;
				yLabel[13] = 161;
				yLabel[14] = 139;
				yLabel[15] = 118;
				yLabel[16] = 97;
				yLabel[17] = 75;
				yLabel[18] = 53;
				yLabel[19] = 31;
				yLabel[20] = 10;
			}

			try {
				InitializeComponent();
				SOTypeBasedInit();

				// statusLEDResource is not shown on screen; SetSOLeds uses it only to turn the
				// LedState text into an LED mode.
				statusLEDResource = new ConsoleStatusLED();

				//array of positions initialization and shelves
				AddPositionLabels();
				AddPlateLabels();

				//array of platedata
				shelfData = new WElevShelfData[MaxPlate];

				//initialize tooltip and mouse events of platetypes
				shelves[0] = fixedPlatePosition;

				// Slot 0 is skipped because fixedPlatePosition already has its own hover and leave
				// handlers from InitializeComponent.
				for ( int i = 1; i < MaxPlate; i++) {
					shelves[i].MouseLeave += new EventHandler(platePosition_MouseLeave);
					shelves[i].MouseHover += new EventHandler(platePosition_MouseHover);
					positions[i].MouseLeave += new EventHandler(platePosition_MouseLeave);
					positions[i].MouseHover += new EventHandler(platePosition_MouseHover);
				}

				// AddMenu reads isCPSO again from the remote name, so the menu set matches the
				// layout chosen above.
				topMenu = AddMenu(this);
				
				//ADD TOOLBAR


        toolbar = new ConsoleToolBar(
          this.Size, new ConsoleToolBar.ToolButton[]
				{ConsoleToolBar.ToolButton.StopHardware,
				ConsoleToolBar.ToolButton.Configure, 
				ConsoleToolBar.ToolButton.Scan, 
				ConsoleToolBar.ToolButton.Home   
				});		

				// The toolbar takes the form's full height, as a vertical strip.
				toolbar.Size = new Size(toolbar.Width, this.Height); 
        this.Controls.Add(toolbar);
        //Hook up toolbar item functions
        toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.StopHardware,
          new ConsoleToolBar.ToolButtonDelegate(Globals.StopFlow_click));
        toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.Home,
          new ConsoleToolBar.ToolButtonDelegate(Globals.ReturnHome_Click));
        toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.Scan,
          new ConsoleToolBar.ToolButtonDelegate(this.ScanSampleOrganizer_Click));

        
        //Change colors to appear like previous version
        ConsoleStyles.ChangeBackground(this, BackgroundStyleType.FlatGray);
        ConsoleStyles.ChangeBackground(topMenu, BackgroundStyleType.FlatGray);
        ConsoleStyles.ChangeFont(topMenu, FontStyleType.ToolBarMedium); 
        ConsoleStyles.ChangeBackground(sampleManagerPanel, BackgroundStyleType.LabelSOData);
        ConsoleStyles.ChangeBackground(label4, BackgroundStyleType.LabelSOData);
        ConsoleStyles.ChangeBackground(label3, BackgroundStyleType.LabelSOData);
        ConsoleStyles.ChangeBackground(label7, BackgroundStyleType.LabelSOData);
        ConsoleStyles.ChangeBackground(fixedPositionLabel, BackgroundStyleType.LabelSOData);


        // The glow image is an embedded resource of this assembly; if the named resource is
        // missing, the stream is null and building the Bitmap throws.
        System.Reflection.Assembly myAssembly = this.GetType().Assembly;
        
        System.IO.Stream myStream = 
          myAssembly.GetManifestResourceStream("Talrelor.ACQUITY.Images.OneShelfGlow.gif");

        singleGlowBmp = new Bitmap(myStream);
        
        //Add realTimeThread - Handler for getting status from module         
        realtimeThread = new RealtimeThread(this); 
        
        // Status arrives in two steps: RealTimeThreadEvent fetches it into an object, and
        // DisplayStatusDataEvent applies that object to the controls.
        realtimeThread.DisplayStatusDataEvent +=new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
        realtimeThread.RealTimeThreadEvent   +=new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
			}
			catch(Exception ex) {
				TraceLog.WriteException(ex);
			}
		}

    protected override void Dispose( bool disposing )
    {
      try{
        // Updates are stopped and both handlers are removed before the components are disposed, so
        // the realtime thread stops calling into this form. Removing through a new delegate works
        // because delegates compare equal by target and method.
        if (realtimeThread != null) {
          realtimeThread.EnableUpdates = false;
          realtimeThread.DisplayStatusDataEvent -= 
            new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
          realtimeThread.RealTimeThreadEvent -=
            new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
        }
        
        if( disposing )
        {
          if(components != null)
          {
            components.Dispose();
          }
        }
        base.Dispose( disposing );
      }catch(Exception)
      {
        return;
      } 
    }
		#region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SampleOrganizerTopForm));
      this.panel2 = new Talrelor.DALLENOR.ConsolePanel();
      this.label5 = new Talrelor.DALLENOR.ConsoleLabel();
      this.label29 = new Talrelor.DALLENOR.ConsoleLabel();
      this.label33 = new Talrelor.DALLENOR.ConsoleLabel();
      this.label34 = new Talrelor.DALLENOR.ConsoleLabel();
      this.elevTempSetBox = new Talrelor.DALLENOR.ConsoleLabel();
      this.elevTempBox = new Talrelor.DALLENOR.ConsoleLabel();
      this.ambientTempBox = new Talrelor.DALLENOR.ConsoleLabel();
      this.label37 = new Talrelor.DALLENOR.ConsoleLabel();
      this.label6 = new Talrelor.DALLENOR.ConsoleLabel();
      this.label3 = new Talrelor.DALLENOR.ConsoleLabel();
      this.platePosition0 = new Talrelor.DALLENOR.ConsoleLabel();
      this.label4 = new Talrelor.DALLENOR.ConsoleLabel();
      this.label7 = new Talrelor.DALLENOR.ConsoleLabel();
      this.fixedPlatePosition = new Talrelor.DALLENOR.ConsoleLabel();
      this.fixedPositionLabel = new Talrelor.DALLENOR.ConsoleLabel();
      this.positionLabel0 = new Talrelor.DALLENOR.ConsoleLabel();
      this.sampleManagerPanel = new System.Windows.Forms.Panel();
      this.stateText = new Talrelor.DALLENOR.ConsoleLabel();
      this.ledPanel = new Talrelor.DALLENOR.ConsolePanel();
      this.lampState = new Talrelor.DALLENOR.ConsoleLabel();
      this.power = new Talrelor.DALLENOR.ConsoleLabel();
      this.powerLed = new Talrelor.DALLENOR.ConsoleStatusLED();
      this.statusLed = new Talrelor.DALLENOR.ConsoleStatusLED();
      this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
      this.ElevatorPanel = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
      this.panel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.label29)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.label33)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.label34)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.elevTempSetBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.elevTempBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ambientTempBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.label37)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.platePosition0)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fixedPlatePosition)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fixedPositionLabel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.positionLabel0)).BeginInit();
      this.sampleManagerPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.stateText)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ledPanel)).BeginInit();
      this.ledPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.lampState)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.power)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.powerLed)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.statusLed)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
      this.panel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.FlatGrayGradient;
      this.panel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Plain;
      this.panel2.Controls.Add(this.label5);
      this.panel2.Controls.Add(this.label29);
      this.panel2.Controls.Add(this.label33);
      this.panel2.Controls.Add(this.label34);
      this.panel2.Controls.Add(this.elevTempSetBox);
      this.panel2.Controls.Add(this.elevTempBox);
      this.panel2.Controls.Add(this.ambientTempBox);
      this.panel2.Controls.Add(this.label37);
      this.panel2.Exclusive = false;
      this.panel2.Font = new System.Drawing.Font("Courier New", 12F);
      this.panel2.ForeColor = System.Drawing.Color.Red;
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Name = "panel2";
      this.panel2.Offline = false;
      this.panel2.RoundedCorners = true;
      this.panel2.TabIndex = 162;
      // 
      // label5
      // 
      this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
      this.label5.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.FlatGrayGradient;
      this.label5.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LabelSmall;
      this.label5.DecimalPlaces = -1;
      this.label5.Exclusive = false;
      this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.label5.ForeColor = System.Drawing.Color.SlateGray;
      this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      this.label5.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.label5.Offline = false;
      this.label5.TabIndex = 125;
      this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.label5.WordWrap = false;
      // 
      // label29
      // 
      this.label29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
      this.label29.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.FlatGrayGradient;
      this.label29.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Tiny;
      this.label29.DecimalPlaces = -1;
      this.label29.Exclusive = false;
      this.label29.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
      this.label29.ForeColor = System.Drawing.Color.SlateGray;
      this.label29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.label29, "label29");
      this.label29.Name = "label29";
      this.label29.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.label29.Offline = false;
      this.label29.TabIndex = 124;
      this.label29.WordWrap = false;
      // 
      // label33
      // 
      this.label33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
      this.label33.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.FlatGrayGradient;
      this.label33.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LabelSmall;
      this.label33.DecimalPlaces = -1;
      this.label33.Exclusive = false;
      this.label33.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.label33.ForeColor = System.Drawing.Color.SlateGray;
      this.label33.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.label33, "label33");
      this.label33.Name = "label33";
      this.label33.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.label33.Offline = false;
      this.label33.TabIndex = 94;
      this.label33.TextAlign = System.Drawing.ContentAlignment.TopRight;
      this.label33.WordWrap = false;
      // 
      // label34
      // 
      this.label34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
      this.label34.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.FlatGrayGradient;
      this.label34.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SampleData;
      this.label34.DecimalPlaces = -1;
      this.label34.Exclusive = false;
      this.label34.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.label34.ForeColor = System.Drawing.Color.SlateGray;
      this.label34.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.label34, "label34");
      this.label34.Name = "label34";
      this.label34.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.label34.Offline = false;
      this.label34.TabIndex = 93;
      this.label34.WordWrap = false;
      // 
      // elevTempSetBox
      // 
      this.elevTempSetBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
      this.elevTempSetBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.FlatGrayGradient;
      this.elevTempSetBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.MLEParameter;
      this.elevTempSetBox.Cursor = System.Windows.Forms.Cursors.Hand;
      this.elevTempSetBox.DecimalPlaces = -1;
      this.elevTempSetBox.Exclusive = false;
      this.elevTempSetBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F, System.Drawing.FontStyle.Underline);
      this.elevTempSetBox.ForeColor = System.Drawing.Color.Blue;
      this.elevTempSetBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.elevTempSetBox, "elevTempSetBox");
      this.elevTempSetBox.Name = "elevTempSetBox";
      this.elevTempSetBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.elevTempSetBox.Offline = false;
      this.elevTempSetBox.TabIndex = 82;
      this.elevTempSetBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
      this.elevTempSetBox.WordWrap = false;
      this.elevTempSetBox.Click += new System.EventHandler(this.elevTempSetBox_Click);
      // 
      // elevTempBox
      // 
      this.elevTempBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
      this.elevTempBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.FlatGrayGradient;
      this.elevTempBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SampleAreaValue;
      this.elevTempBox.DecimalPlaces = 1;
      this.elevTempBox.Exclusive = false;
      this.elevTempBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
      this.elevTempBox.ForeColor = System.Drawing.Color.Navy;
      this.elevTempBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.elevTempBox, "elevTempBox");
      this.elevTempBox.Name = "elevTempBox";
      this.elevTempBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.elevTempBox.Offline = false;
      this.elevTempBox.TabIndex = 86;
      this.elevTempBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
      this.elevTempBox.WordWrap = false;
      // 
      // ambientTempBox
      // 
      this.ambientTempBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
      this.ambientTempBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.FlatGrayGradient;
      this.ambientTempBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SampleAreaValue;
      this.ambientTempBox.DecimalPlaces = 1;
      this.ambientTempBox.Exclusive = false;
      this.ambientTempBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
      this.ambientTempBox.ForeColor = System.Drawing.Color.Navy;
      this.ambientTempBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.ambientTempBox, "ambientTempBox");
      this.ambientTempBox.Name = "ambientTempBox";
      this.ambientTempBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.ambientTempBox.Offline = false;
      this.ambientTempBox.TabIndex = 95;
      this.ambientTempBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
      this.ambientTempBox.WordWrap = false;
      // 
      // label37
      // 
      this.label37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
      this.label37.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.FlatGrayGradient;
      this.label37.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SampleData;
      this.label37.DecimalPlaces = -1;
      this.label37.Exclusive = false;
      this.label37.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.label37.ForeColor = System.Drawing.Color.SlateGray;
      this.label37.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.label37, "label37");
      this.label37.Name = "label37";
      this.label37.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.label37.Offline = false;
      this.label37.TabIndex = 79;
      this.label37.WordWrap = false;
      // 
      // label6
      // 
      this.label6.BackColor = System.Drawing.Color.GreenYellow;
      this.label6.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.NoBorder;
      this.label6.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Plain;
      this.label6.DecimalPlaces = -1;
      this.label6.Exclusive = false;
      this.label6.Font = new System.Drawing.Font("Courier New", 12F);
      this.label6.ForeColor = System.Drawing.Color.Red;
      this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      this.label6.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.label6.Offline = false;
      this.label6.TabIndex = 0;
      this.label6.WordWrap = false;
      // 
      // label3
      // 
      this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(202)))), ((int)(((byte)(222)))));
      this.label3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.NoBorderLight;
      this.label3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SOSampleManagerNumber;
      this.label3.DecimalPlaces = -1;
      this.label3.Exclusive = false;
      this.label3.Font = new System.Drawing.Font("Arial", 8.25F);
      this.label3.ForeColor = System.Drawing.Color.Navy;
      this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      this.label3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.label3.Offline = false;
      this.label3.TabIndex = 202;
      this.label3.WordWrap = false;
      // 
      // platePosition0
      // 
      this.platePosition0.BackColor = System.Drawing.Color.PaleGreen;
      this.platePosition0.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.NoBorderLight;
      this.platePosition0.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SOSampleManagerPlateLabels;
      this.platePosition0.DecimalPlaces = -1;
      this.platePosition0.Exclusive = false;
      this.platePosition0.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.platePosition0.ForeColor = System.Drawing.Color.Navy;
      this.platePosition0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.platePosition0, "platePosition0");
      this.platePosition0.Name = "platePosition0";
      this.platePosition0.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.platePosition0.Offline = false;
      this.platePosition0.TabIndex = 203;
      this.platePosition0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.platePosition0.WordWrap = false;
      // 
      // label4
      // 
      this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(202)))), ((int)(((byte)(222)))));
      this.label4.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.NoBorderLight;
      this.label4.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SOSampleManagerNumber;
      this.label4.DecimalPlaces = -1;
      this.label4.Exclusive = false;
      this.label4.Font = new System.Drawing.Font("Arial", 8.25F);
      this.label4.ForeColor = System.Drawing.Color.Navy;
      this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      this.label4.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.label4.Offline = false;
      this.label4.TabIndex = 204;
      this.label4.WordWrap = false;
      // 
      // label7
      // 
      this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(202)))), ((int)(((byte)(222)))));
      this.label7.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.NoBorderLight;
      this.label7.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SOSampleManagerNumber;
      this.label7.DecimalPlaces = -1;
      this.label7.Exclusive = false;
      this.label7.Font = new System.Drawing.Font("Arial", 8.25F);
      this.label7.ForeColor = System.Drawing.Color.Navy;
      this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      this.label7.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.label7.Offline = false;
      this.label7.TabIndex = 205;
      this.label7.WordWrap = false;
      this.label7.Click += new System.EventHandler(this.label7_Click);
      // 
      // fixedPlatePosition
      // 
      this.fixedPlatePosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
      this.fixedPlatePosition.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.NoBorderLight;
      this.fixedPlatePosition.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SOSampleManagerPlateLabels;
      this.fixedPlatePosition.DecimalPlaces = -1;
      this.fixedPlatePosition.Exclusive = false;
      this.fixedPlatePosition.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.fixedPlatePosition.ForeColor = System.Drawing.Color.Navy;
      this.fixedPlatePosition.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.fixedPlatePosition, "fixedPlatePosition");
      this.fixedPlatePosition.Name = "fixedPlatePosition";
      this.fixedPlatePosition.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.fixedPlatePosition.Offline = false;
      this.fixedPlatePosition.TabIndex = 206;
      this.fixedPlatePosition.Tag = "1";
      this.fixedPlatePosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.fixedPlatePosition.WordWrap = false;
      this.fixedPlatePosition.MouseLeave += new System.EventHandler(this.platePosition0_MouseLeave);
      this.fixedPlatePosition.MouseHover += new System.EventHandler(this.platePosition0_MouseHover);
      // 
      // fixedPositionLabel
      // 
      this.fixedPositionLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(202)))), ((int)(((byte)(222)))));
      this.fixedPositionLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.NoBorderLight;
      this.fixedPositionLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.PositionLabelSO;
      this.fixedPositionLabel.DecimalPlaces = 0;
      this.fixedPositionLabel.Exclusive = false;
      this.fixedPositionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.fixedPositionLabel.ForeColor = System.Drawing.Color.Navy;
      this.fixedPositionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.fixedPositionLabel, "fixedPositionLabel");
      this.fixedPositionLabel.Name = "fixedPositionLabel";
      this.fixedPositionLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.fixedPositionLabel.Offline = false;
      this.fixedPositionLabel.TabIndex = 207;
      this.fixedPositionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.fixedPositionLabel.WordWrap = false;
      // 
      // positionLabel0
      // 
      this.positionLabel0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(202)))), ((int)(((byte)(222)))));
      this.positionLabel0.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.NoBorderLight;
      this.positionLabel0.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.PositionLabelSO;
      this.positionLabel0.DecimalPlaces = -1;
      this.positionLabel0.Exclusive = false;
      this.positionLabel0.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.positionLabel0.ForeColor = System.Drawing.Color.Navy;
      this.positionLabel0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.positionLabel0, "positionLabel0");
      this.positionLabel0.Name = "positionLabel0";
      this.positionLabel0.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.positionLabel0.Offline = false;
      this.positionLabel0.TabIndex = 208;
      this.positionLabel0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.positionLabel0.WordWrap = false;
      // 
      // sampleManagerPanel
      // 
      this.sampleManagerPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(202)))), ((int)(((byte)(222)))));
      this.sampleManagerPanel.Controls.Add(this.label3);
      this.sampleManagerPanel.Controls.Add(this.positionLabel0);
      this.sampleManagerPanel.Controls.Add(this.fixedPlatePosition);
      this.sampleManagerPanel.Controls.Add(this.fixedPositionLabel);
      this.sampleManagerPanel.Controls.Add(this.platePosition0);
      resources.ApplyResources(this.sampleManagerPanel, "sampleManagerPanel");
      this.sampleManagerPanel.Name = "sampleManagerPanel";
      this.sampleManagerPanel.TabIndex = 209;
      // 
      // stateText
      // 
      this.stateText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
      this.stateText.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.FlatGray;
      this.stateText.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SFStatusLarge;
      this.stateText.DecimalPlaces = -1;
      this.stateText.Exclusive = false;
      this.stateText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
      this.stateText.ForeColor = System.Drawing.Color.Navy;
      this.stateText.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.stateText, "stateText");
      this.stateText.Name = "stateText";
      this.stateText.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.stateText.Offline = false;
      this.stateText.TabIndex = 209;
      this.stateText.WordWrap = false;
      // 
      // ledPanel
      // 
      this.ledPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ledPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
      this.ledPanel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.FlatGray;
      this.ledPanel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Plain;
      this.ledPanel.Controls.Add(this.lampState);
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
      this.ledPanel.TabIndex = 210;
      // 
      // lampState
      // 
      this.lampState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
      this.lampState.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.FlatGray;
      this.lampState.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SOSampleManagerPlateLabels;
      this.lampState.DecimalPlaces = -1;
      this.lampState.Exclusive = false;
      this.lampState.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.lampState.ForeColor = System.Drawing.Color.Navy;
      this.lampState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.lampState, "lampState");
      this.lampState.Name = "lampState";
      this.lampState.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
      this.lampState.Offline = false;
      this.lampState.TabIndex = 67;
      this.lampState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lampState.WordWrap = false;
      // 
      // power
      // 
      this.power.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
      this.power.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.FlatGray;
      this.power.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.SOSampleManagerPlateLabels;
      this.power.DecimalPlaces = -1;
      this.power.Exclusive = false;
      this.power.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.power.ForeColor = System.Drawing.Color.Navy;
      this.power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      resources.ApplyResources(this.power, "power");
      this.power.Name = "power";
      this.power.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.FloatingPoint;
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
      this.powerLed.TabIndex = 168;
      // 
      // statusLed
      // 
      resources.ApplyResources(this.statusLed, "statusLed");
      this.statusLed.Mode = Talrelor.DALLENOR.LED.Mode.Off;
      this.statusLed.Name = "statusLed";
      this.statusLed.TabIndex = 168;
      // 
      // ElevatorPanel
      // 
      this.ElevatorPanel.BackgroundImage = CoreSampleOrganizer.VistaElevatorImage;
      this.ElevatorPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      resources.ApplyResources(this.ElevatorPanel, "ElevatorPanel");
      this.ElevatorPanel.Name = "ElevatorPanel";
      this.ElevatorPanel.TabIndex = 211;
      // 
      // SampleOrganizerTopForm
      // 
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
      this.ClientSize = new System.Drawing.Size(640, 480);
      this.ControlBox = false;
      this.Controls.Add(this.ledPanel);
      this.Controls.Add(this.sampleManagerPanel);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.stateText);
      this.Controls.Add(this.ElevatorPanel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.Name = "SampleOrganizerTopForm";
      this.Tag = "Elevator";
      this.TransparencyKey = System.Drawing.Color.White;
      this.Deactivate += new System.EventHandler(this.SampleOrganizerTopForm_Deactivate);
      this.Load += new System.EventHandler(this.SampleOrganizerTopForm_Load);
      this.Activated += new System.EventHandler(this.SampleOrganizerTopForm_Activated);
      ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
      this.panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.label29)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.label33)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.label34)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.elevTempSetBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.elevTempBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ambientTempBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.label37)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.platePosition0)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fixedPlatePosition)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fixedPositionLabel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.positionLabel0)).EndInit();
      this.sampleManagerPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.stateText)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ledPanel)).EndInit();
      this.ledPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.lampState)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.power)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.powerLed)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.statusLed)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);

    }
		#endregion

    /// <summary>
    /// Opens the log-entry dialog without choosing an instrument first, unlike
    /// maintainAddLog_Click.
    /// </summary>
    void menuItem9_Click(object sender, System.EventArgs e)
    {
      //show add log entry form
      AddLogEntry addLogForm = new AddLogEntry();
      addLogForm.ShowDialog();
    }

		#region AddTopMenu
		//
		// Add the top menu. 
		// 
		public override Crownwood.DotNetMagic.Menus.MenuControl AddMenu(Form f) {
			// Which items are built depends on isCPSO. CPSO units get disable-motors,
			// plate-transfer and plate-sensor items, while other units get the visible
			// disable-shelf-check item.
			try {
				isCPSO = SMGlobals.Compat(iRemoteSM.Name).IsCPSO();
			}
			catch {
				isCPSO = false;
			}
			// Each item's Update handlers set Enabled, Checked or Visible from the form's flags
			// and the remote's online and exclusive state.
			Crownwood.DotNetMagic.Menus.MenuControl menu = Globals.CreateMenu();

			//Control Menu
			Crownwood.DotNetMagic.Menus.MenuCommand controlMenu = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SO_Menu_Control"));
			menu.MenuCommands.Add(controlMenu);
			Crownwood.DotNetMagic.Menus.MenuCommand resetSO = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SO_Menu_ResetSO"));
			controlMenu.MenuCommands.Add(resetSO);
			resetSO.Click += new System.EventHandler(controlReset_Click);
			resetSO.Update += new System.EventHandler(MenuItemNotExclusive);

			//Configure menu
			Crownwood.DotNetMagic.Menus.MenuCommand configureMenu =new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SO_Menu_Configure"));
			menu.MenuCommands.Add(configureMenu);

			Crownwood.DotNetMagic.Menus.MenuCommand configSO_item, moduleInfo_item, miscSubmenuSeparator, disableShelfCheck_item = null;
			configureMenu.MenuCommands.AddRange(new Crownwood.DotNetMagic.Menus.MenuCommand[] {
			  configSO_item = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SO_Menu_ScanAndStoreShelfLayout")),
			  disableShelfCheck_item = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SO_Menu_DisableShelfCheck")),
			  miscSubmenuSeparator =  new Crownwood.DotNetMagic.Menus.MenuCommand("-"),
			  moduleInfo_item = new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SO_Menu_ViewModuleInformation"))});
			configSO_item.Click +=new System.EventHandler(configShelves_Click);
			configSO_item.Update += new System.EventHandler(configShelves_Update);
			moduleInfo_item.Click +=new System.EventHandler(OnMenuItemClickedSOInfo);
			moduleInfo_item.Update += new System.EventHandler(moduleInfo_Update);
			// On CPSO units the shelf-check item is still created but hidden, and no handlers are
			// attached to it.
			if (!isCPSO && disableShelfCheck_item != null) {
				disableShelfCheck_item.Click += new System.EventHandler(maintainDisableShelfCheck_Click);
				disableShelfCheck_item.Update += new System.EventHandler(disableShelfCheckCheckMark_Update);
			} else {
				disableShelfCheck_item.Visible = false;
			}

			//Maintain menu
			Crownwood.DotNetMagic.Menus.MenuCommand maintainMenu =new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SO_Menu_Maintain"));
			menu.MenuCommands.Add(maintainMenu);
			
			// The disable-motors item has two Update handlers: configShelves_Update sets Enabled,
			// and configCheckMark_Update shows the check mark while the motors are disabled.
			if (isCPSO) {
				Crownwood.DotNetMagic.Menus.MenuCommand disableMotorCurrentMenu = 
					new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("S0TopForm_Caption_DisableMotors"));
				maintainMenu.MenuCommands.Add(disableMotorCurrentMenu);
				disableMotorCurrentMenu.Update += new System.EventHandler(configShelves_Update);
				disableMotorCurrentMenu.Click += new System.EventHandler(maintainDisableMotors_Click);
				disableMotorCurrentMenu.Update += new System.EventHandler(configCheckMark_Update);
			}

			Crownwood.DotNetMagic.Menus.MenuCommand addLog_item =new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SO_Menu_CreateLogEntry"));
			maintainMenu.MenuCommands.Add(addLog_item);
			addLog_item.Click +=new System.EventHandler(maintainAddLog_Click);

			//Troubleshoot menu
			Crownwood.DotNetMagic.Menus.MenuCommand troubleshootMenu =new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("SO_Menu_Troubleshoot"));
			menu.MenuCommands.Add(troubleshootMenu);

			//Reset NVRam
			Crownwood.DotNetMagic.Menus.MenuCommand nvramMenu =new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("Menu_ResetNVRam"), new System.EventHandler(troubleshootResetNVRam_Click));
			troubleshootMenu.MenuCommands.Add(nvramMenu);
			// The NVRAM reset is visible only in service mode, and enabled only while the unit is
			// online and not exclusive.
			nvramMenu.Update += new System.EventHandler(MenuItemOnlineOfflineServiceOnly);
			nvramMenu.Update += new System.EventHandler(MenuItemConfig);

			// Plate transfer is also disabled while the motors are disabled; the plate-sensor item
			// shows a check mark while the sensor is on.
			if (isCPSO) {
				Crownwood.DotNetMagic.Menus.MenuCommand plateTransferMenu =new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("Menu_PlateTransfer"), new System.EventHandler(plateTransfer_Click));
				Crownwood.DotNetMagic.Menus.MenuCommand plateSensorMenu  =new Crownwood.DotNetMagic.Menus.MenuCommand(Resources.GetString("Menu_PlateSensor"), new System.EventHandler(plateSensor_Click));
				troubleshootMenu.MenuCommands.AddRange(  
					new Crownwood.DotNetMagic.Menus.MenuCommand[] {
																		plateTransferMenu,
																		plateSensorMenu
																	});
				plateTransferMenu.Update += new System.EventHandler(PlateSensor_MenuItemConfig);
				plateSensorMenu.Update += new System.EventHandler(MenuItemConfig);
				plateSensorMenu.Update += new System.EventHandler(plateSensorCheckMark_Update);
			}
			
			// Adding service menu items
			Globals.AddServiceMenuItems(troubleshootMenu);
			// The menu is added to the form here and also returned, so the caller receives a menu
			// that is already on the form.
			Globals.AddHelpMenu(menu);
			f.Controls.Add(menu);
			return menu;
		}

		/// <summary>
		/// This is the method that menu item has been clicked.
		/// This handles the MenuItemClicked event of the MenuItem control.
		/// </summary>
		public void OnMenuItemClickedSOInfo(Object sender, EventArgs e)
		{
			// Fields stay empty strings when the remote returns no configuration XML, and the
			// dialog still opens.
			string elevatorSerialNumber = "";
			string elevatorFirmwareVersion = "";
			string elevatorChecksum = "";
			string icsVersion = "";
			InitializeRemoting();
			string a = iRemoteSM.AutosamplerConfig;
			// Each element is read by name with an indexer. A missing element gives null, and
			// reading its InnerText then throws.
			if (a != null && a != "") {
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(a);
				XmlNode n = doc.DocumentElement;

				elevatorSerialNumber	= n["ElevatorSerialNumber"].InnerText;
				elevatorFirmwareVersion = n["ElevatorFirmwareVersion"].InnerText;
				elevatorChecksum		= n["ElevatorChecksum"].InnerText;
				icsVersion				= n["IcsVersion"].InnerText;
			}

			string ClientVersion = SMGlobals.Compat(iRemoteSM.Name).ClientVersion;
			string ServerVersion = SMGlobals.Compat(iRemoteSM.Name).ServerVersion;

			ModuleInformation moduleForm = new ModuleInformation(elevatorSerialNumber, 
				 elevatorFirmwareVersion, elevatorChecksum, ClientVersion, ServerVersion);
			moduleForm.Text = Resources.GetString("SampleOrganizerModuleInformation");
			// Only an OK result sends the serial number typed in the dialog to the unit.
			if (moduleForm.ShowDialog() == DialogResult.OK) {
				iRemoteSM.SetSampleOrganizerSerialNumber(moduleForm.NewSerialNumber);
			}
		}

		//
		// Event handler for scan click.
		//
		protected void ScanSampleOrganizer_Click(Object sender, System.EventArgs e) {
			// The scan command is sent only after the watcher worker has started, so its
			// completion triggers the layout reread.
			if (StartScanWorker())
				iRemoteSM.ScanSampleOrganizer(true);
		}
		
		//
		// enable beeptooltip event for shelf labels
		// 
		private void platePosition_MouseLeave(object sender, EventArgs e) {
		}

		private void platePosition0_MouseLeave(object sender, EventArgs e) {
			// Repaints the sampler panel so the area under the fixed-position tooltip is cleared.
			sampleManagerPanel.Invalidate(); 
		}

		//non-blocking call
		private void platePosition_MouseHover(object sender, EventArgs e) {
			// Shelf labels carry Tag = index + 1 (set in AddPlateLabels), so pos recovers the
			// array index. For example, shelves[3] has Tag 4, which gives pos 3.
			Label l = sender as Label;
			if (l != null) {
				if (l.Tag != null) {
					int pos = Convert.ToInt32(l.Tag) - 1;
					string rfid = shelfData[pos].m_reference;
					// The tooltip appears only for real shelves (index 1 and up) that have a plate
					// reference.
					if (pos >= 1 && pos < MaxPlate && rfid != null && rfid.Length > 0) {
						info = new ComponentInfo(false, 0);
						info.Location = MousePosition;

						info.Size = new Size(125,70);

						//
						// tooltip to show sample remaining of current plate
						//
						string sampleLit = Resources.GetString("samples");
					// The singular word is used only when exactly one sample remains; 0 and 2 or
					// more use the plural.
					if (shelfData[pos].m_samplesRemaining == 1) sampleLit = Resources.GetString("sample");
						string s = string.Format(Resources.GetString("SO_PlateRemainingMessage"), 
						 shelfData[pos].m_reference, shelfData[pos].m_plateType, shelfData[pos].m_samplesRemaining, sampleLit);
						info.SetText(s);
						info.Display(true);
					}
				}
			}
		}

		private void platePosition0_MouseHover(object sender, EventArgs e) {
			// Always describes shelfData[0], the sampler's fixed plate, whichever label raised the
			// event.
			Label l = sender as Label;
			if (l != null) {
				if (l.Tag != null) {
					info = new ComponentInfo(false, 0);
					info.Location = MousePosition;
					
					string sampleLit = "samples";
					if (shelfData[0].m_samplesRemaining == 1) sampleLit = "sample";
					string s = string.Format(Resources.GetString("SO_Plate1_RemainingMessage"), 
						shelfData[0].m_plateType, shelfData[0].m_samplesRemaining, sampleLit);
					info.SetText(s);
					info.Display(true);
				}
			}
		}

		//
		// positionLabel initialization
		// 
		private void AddPositionLabels() {
			base.SuspendLayout();
			// positions[0] is left null; the sampler's number is shown by the designer label
			// positionLabel0.
			positions = new ConsoleLabel[MaxPlate];
			for (int i = 1; i < MaxPlate; i++) {
				string name = "positionLabel" + Convert.ToInt32(i);
				positions[i] = new ConsoleLabel();
				positions[i].ConsoleBackStyle = BackgroundStyleType.NoBorderLight;
				positions[i].ConsoleFontStyle = FontStyleType.PositionSO;
				positions[i].BackColor = Color.FromArgb(186,202,222); //SaturatedBlueGrey;

				ConsoleStyles.ChangeFont(positions[i], FontStyleType.PositionLabelSO);
				positions[i].ForeColor = Color.Navy;
				// Label i sits at yLabel[i-1], 5 pixels from the panel edge, beside the shelf
				// label at X 46.
				if (i > 0)
					positions[i].Location = new Point(5, yLabel[i -1]);
				positions[i].Name = name;
				positions[i].Size = new System.Drawing.Size(28, 16);
				// Shown numbers are offset by 2 from the index: positions[1] reads "3" and
				// positions[21] reads "23". This matches the +2 that RevealConfiguration applies
				// to plate references.
				positions[i].Text = Convert.ToString(i+2);
				positions[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				positions[i].TabIndex = 500 + i;
				positions[i].BringToFront();
				this.ElevatorPanel.Controls.Add(positions[i]);
			}
			base.ResumeLayout(false);
		}


		//
		//Maps an LED shelf index to its logical shelf index (0 when none)
		//
		public static int ToLogicalIndex(int absoluteIndex) {
			// LED indexes 1 to 6 map to themselves, and 10 to 24 map down by 3 to 7 to 21. Indexes
			// 7 to 9, and anything outside 1 to 24, give 0. For example, LED 10 maps to 7, LED 24
			// to 21, and LED 8 to 0.
			if (absoluteIndex >=1 && absoluteIndex <= 6) return absoluteIndex;
			else if (absoluteIndex >= 10 && absoluteIndex <= 24) return absoluteIndex - 3;
			else return 0;
		}

		//
		//Determines whether there's already a plate with given name
		//
		public int ToPlateIndex(string labelText) {
			// Checks slot 0 as well and returns the first match, so a reference used twice finds
			// the lower index. -1 means no match.
			for (int i = 0; i < MaxPlate; i++)
				if (shelfData[i].m_reference == labelText)
					return i;
			return -1;
		}
		//
		//Determines whether there's an existing plate at given shelf index
		//
		public int ToPlateIndex(int foundShelfIndex) {
			// Searches only shelves 1 and up by their PlatePosition ID; the fixed slot is never
			// returned, and -1 means not found.
			for (int i = 1; i < MaxPlate; i++)
				if (shelfData[i].m_ID == foundShelfIndex)
					return i;
			return -1;
		}

		/// <summary>
		/// With read true, refetches both configuration strings and rebuilds shelfData from the
		/// plate rows before redrawing. With read false, only redraws from the cached shelfData.
		/// Any exception is logged and leaves the labels as far as they were updated.
		/// </summary>
		private void RevealConfiguration(bool read) {
			try{
				XmlDocument doc = null;
				XmlNodeList n = null;
				if (read) {
					// The plate configuration is fetched only when the autosampler configuration
					// is non-empty; an empty autosampler or plate configuration ends the call
					// with nothing changed.
					smConfigXML = iRemoteSM.AutosamplerConfig;
					if (!string.IsNullOrEmpty(smConfigXML) ) {
						configurationXML = iRemoteSM.PlateConfig;
						if (!string.IsNullOrEmpty(configurationXML)) {
              doc = new XmlDocument();
              doc.LoadXml(configurationXML);
              // shelfCount falls back to 0 when the ShelfCount element is missing.
              shelfCount = 0;
              XmlElement el = doc.DocumentElement["ShelfCount"];
              if ( el != null)
                shelfCount = Convert.ToInt32(doc.DocumentElement["ShelfCount"].InnerText);
						} else return;
					} else return;
				}
				// Position numbers are cleared before the range check, so an out-of-range count
				// leaves every shelf unnumbered.
				for (int i = 1; i < MaxPlate; i++) 
					positions[i].Text = "";
				if (shelfCount < 0 || shelfCount > MaxShelf)
					return;					
				if (read) {
					//
					//populate the shelf data array
					//
					n = doc.SelectNodes("//Plates/PlateRow");
					// Every slot's ID and reference are reset first, so a shelf missing from the
					// new rows ends up hidden.
					if (n !=null) {
						//initialize plates data
						for (int i = 0; i < MaxPlate; i++) {
							shelfData[i].m_ID = -1;
							shelfData[i].m_reference = null;
						}
						//assign plate data from configuration string
						for (int j = 0; j < MaxPlate; j++) {
							XmlNode plateRow = n[j];
							// Rows are placed by their LED index, not their row order; rows that
							// map to 0 are skipped.
							int ledIndex = Convert.ToInt32(plateRow["LEDIndex"].InnerText);
							// For example, a row with LEDIndex 12 and PlatePosition 9 lands in
							// shelfData[9] with reference "11".
							int logicalIndex = ToLogicalIndex(ledIndex);
							if (logicalIndex >= 1 && logicalIndex <= MaxShelf) {
								int val = Convert.ToInt32(plateRow["PlatePosition"].InnerText);
								shelfData[logicalIndex].m_ID = val;
								shelfData[logicalIndex].m_LedLoc = ledIndex;
								shelfData[logicalIndex].m_plateSize = Convert.ToSingle(plateRow["PlateHeight"].InnerText, 
									System.Globalization.NumberFormatInfo.InvariantInfo);
								shelfData[logicalIndex].m_location = Convert.ToSingle(plateRow["ShelfDistance"].InnerText, 
									System.Globalization.NumberFormatInfo.InvariantInfo);
								shelfData[logicalIndex].m_platetop = Convert.ToSingle(plateRow["PlateTopDistance"].InnerText, 
									System.Globalization.NumberFormatInfo.InvariantInfo);
								shelfData[logicalIndex].m_shelftop = Convert.ToSingle(plateRow["ShelfTopDistance"].InnerText, 
									System.Globalization.NumberFormatInfo.InvariantInfo);
								// The reference is the plate position plus 2, the same offset the
								// position labels use, and it is what the drawing loop parses.
								shelfData[logicalIndex].m_reference = Convert.ToString(val+2);
								platesInitialized = true;
							}
						}
					}
				}
				//
				//placing plates according to shelf data array
				//
				shelves[0].Text = shelfData[0].m_plateType;
				// Shelf labels move to X 40 once drawn, left of the X 46 they were created at.
				int X = 40;
				for (int i = 1; i < MaxPlate; i++) {
					if (shelfData[i].m_ID >= 0)
						positions[i].Text = shelfData[i].m_reference;
					// A null reference converts to 0, so shelves without a plate reference are
					// hidden by the else branch.
					int j = Convert.ToInt32(shelfData[i].m_reference);
					if (j > 0) {
						shelves[i].Visible = true;
						// The plate held by the sampler stays drawn on its shelf in yellow, and
						// the sampler label shows its plate type.
						if (shuttlePlateNumber == j) {
							shelves[i].Location = new Point(X,yLabel[i-1]+1);
							shelves[i].Size = new Size(defaultPlateSize.Width,defaultPlateSize.Height);
							shelves[i].Text = Resources.GetString("SO_InSampleManager");
							shelves[i].BackColor = System.Drawing.Color.Yellow;
							shelves[i].ForeColor = Color.Navy;
							platePosition0.BackColor = Color.ForestGreen;
							platePosition0.ForeColor = Color.White;
							platePosition0.Text = shelfData[i].m_plateType;
							platePosition0.Visible = true;
							positionLabel0.Visible = true;
						} 
						else if (shelfData[i].m_plateSize > 0.1f) {
							// A plate taller than 0.1 is drawn full height: green while samples
							// remain, and grey when the count is 0 or less.
							shelves[i].Location = new Point(X,yLabel[i-1]+1);
							shelves[i].Size = new Size(defaultPlateSize.Width,defaultPlateSize.Height);
							shelves[i].Text = shelfData[i].m_plateType;
							if (shelfData[i].m_samplesRemaining > 0) 
								shelves[i].BackColor = Color.ForestGreen;
							else
								shelves[i].BackColor = Color.LightSlateGray;
						}
						else {
							// Without a plate height, the shelf is drawn as an empty grey 4-pixel
							// bar at the slot's bottom. Y = yLabel[i-1] + 1 + (14 - 4), 11 pixels
							// below the row top.
							shelves[i].Location = new Point(X,yLabel[i-1]+1+(defaultPlateSize.Height - 4));
							shelves[i].Text = "";
							shelves[i].Size = new Size(defaultPlateSize.Width,4);
							shelves[i].BackColor = Color.LightSlateGray;
						}
					}
					else
						shelves[i].Visible = false;
				}
				// With no plate in the sampler (-1 or 0), its plate and number labels are hidden.
				if (shuttlePlateNumber <= 0) {
					platePosition0.Visible = false;
					positionLabel0.Visible = false;
				}
			} catch(Exception e) {
				TraceLog.WriteException(e, @"Exception in the method RevealConfiguration from the class CoreSampleOrganizertopDorm.cs");
			}
		}
	  
		private void AddPlateLabels() {
			base.SuspendLayout();
			// shelves[0] is left null here; the constructor fills it with fixedPlatePosition
			// afterwards.
			shelves = new ConsoleLabel[MaxPlate];
			for (int i = 1; i < MaxPlate; i++) {
				string name = "platePosition" + Convert.ToInt32(i);
				shelves[i] = new ConsoleLabel();
				shelves[i].ConsoleBackStyle = BackgroundStyleType.NoBorderLight;
				shelves[i].ConsoleFontStyle = FontStyleType.PositionSO;
				shelves[i].BackColor = Color.FromArgb(230,230,230);//LightGreyBlue;
				ConsoleStyles.ChangeFont(shelves[i], FontStyleType.SOSampleManagerPlateLabels);
				shelves[i].ForeColor = Color.White;
				if (i > 0)
					shelves[i].Location = new Point(46, yLabel[i-1]+1);
				shelves[i].Name = name;
				shelves[i].Size = new System.Drawing.Size(134, 14);
				shelves[i].TabIndex = 199;
				shelves[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				shelves[i].TabIndex = 600 + i;
				shelves[i].BringToFront();
				// The Tag is the index plus 1; platePosition_MouseHover subtracts 1 to find
				// shelfData.
				shelves[i].Tag = Convert.ToInt32(i+1);
				this.ElevatorPanel.Controls.Add(shelves[i]);
			}
			base.ResumeLayout(false);
		}
		#endregion

    private void label7_Click(object sender, System.EventArgs e) {}

    /// <summary>
    /// Builds the compiled-help path prefix from the instrument identity; ParameterForm and the F1
    /// help calls pass it with a page path.
    /// </summary>
    public static string HelpFile {
			get { 
				IdentityInfo i = Identity.Info();
				return i.HelpSubFile + ".chm::";
			}
		}

		/// <summary>
		/// Each activation turns realtime updates on, and F1 then opens the plate-transfer help
		/// page.
		/// </summary>
		private void SampleOrganizerTopForm_Activated(object sender, System.EventArgs e) {
			if (!initialized) {
				//RevealConfiguration(true) is invoked only once
				initialized = true;
				InitializeRemoting();
				IdentityInfo i = Identity.Info();
				string t = SystemParameters.ToBool("IsNano") ? "ACQ-nSM" : i.InstrumentType;
				t=iRemoteSM.AutosamplerName;
				RevealConfiguration(true);
			}
			// Updates are enabled here and turned off only in Dispose, not on Deactivate.
			if (realtimeThread != null)
				realtimeThread.EnableUpdates = true;
			F1HelpFilter.SetHelpID(this, HelpFile,
				"Preparing_the_Sample_Organizer/transferring_plates_to_the_sample_manager.htm");
		}

    /// <summary>
    /// On losing focus, F1 goes back to the default help topic.
    /// </summary>
    private void SampleOrganizerTopForm_Deactivate(object sender, System.EventArgs e) {
			F1HelpFilter.SetDefaultHelpID();
    }

    private Bitmap singleGlowBmp = null;

    /// <summary>
    /// Runs with the Hashtable from realtimeThread_RealTimeThreadEvent. A null object, which that
    /// handler returns when the unit is offline or a call fails, turns both LEDs off.
    /// </summary>
    private void realtimeThread_DisplayStatusDataEvent(object statusObject){
		try{
			string icsToken = icsTokenName;
			// Offline is set before the toolbar and LEDs are updated, since both read it.
			Offline = !iRemoteSM.IsOnLine;
			Globals.ManageFlowButtons(this, toolbar);
			if ( statusObject != null ){
				Hashtable ht = (Hashtable)statusObject;
				string plateText = (string)ht["Plates"];
				string text = null;
				if (plateText != null) {
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(plateText);
					XmlNodeList n = doc.SelectNodes("//Plates/PlateRow");
					if (n !=null) {
						// Live plate rows are stored by row order, unlike RevealConfiguration,
						// which places rows by LED index. A row that fails to parse keeps its
						// previous values.
						for (int j = 0; j < MaxPlate; j++) {
							XmlNode plateRow = n[j];
							try{
								shelfData[j].m_plateSize = Convert.ToSingle(plateRow["PlateHeight"].InnerText, 
									System.Globalization.NumberFormatInfo.InvariantInfo);
								shelfData[j].m_plateType = plateRow["PlateType"].InnerText;
								shelfData[j].m_samplesRemaining = Convert.ToInt32(plateRow["SamplesRemaining"].InnerText);
							} catch(Exception){}
						}
						// The configuration is reread only until one read has stored plates; after
						// that each update only redraws from cached data.
						RevealConfiguration(!platesInitialized);
					}
				}
        
				text = (string)ht["Autosampler"];
				if (text != null) {
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(text);
					XmlNode n = doc.DocumentElement; 
					// LEDs are set first, then the power LED is forced solid; while online,
					// SetSOLeds has already set it solid.
					SetSOLeds(this, doc, powerLed, statusLed);
					//Add in Last (3 states): not yet initialized or initializing, good to go
					powerLed.Mode = LED.Mode.Solid;
					// Initializing is detected by comparing state text with the decoded
					// enumeration for the current icsTokenName.
					isInitializing  = n["State"].InnerText == 
						AcquityResources.GetICSEnumeration(icsToken,"tSystemState","SystemStateInitializing_0");
					// When offline, Exclusive keeps its last value instead of being read.
					if (!Offline) 
						Exclusive = n["IsExclusive"].InnerText == "true"; 

					// Scan and configure are recognised only while the state is running or
					// initializing; in any other state both flags are cleared. ScanProc2 polls
					// these flags from the worker thread.
					if ( n["State"].InnerText == 
						AcquityResources.GetICSEnumeration(icsToken,"tSystemState","SystemStateRunning_4") ||
						n["State"].InnerText == 
						AcquityResources.GetICSEnumeration(icsToken,"tSystemState","SystemStateInitializing_0")) {
						isScanning = n["FunctionTextID"].InnerText == 
							AcquityResources.GetICSEnumeration(icsToken,"tFunctionTextID","FidState_ElevScan_83");
						isConfiguring = n["FunctionTextID"].InnerText == 
							AcquityResources.GetICSEnumeration(icsToken,"tFunctionTextID","FidState_ElevConfigure_75");
					} 
					else {
						isScanning = false;
						isConfiguring = false;
					}

					// scanUpdateSchematicForm is only ever set to true here.
					if (isScanning || isConfiguring)
						scanUpdateSchematicForm = true;            
					if (isScanning || isConfiguring || isInitializing)
						isBusy = true;
					else 
						isBusy = false;
									  
					// On CPSO units the plate-sensor state comes from status. Shelf-check state is
					// read only from servers that pass IsServer145, because only they provide that
					// element.
					if (isCPSO) {
						isSOPlateSensorOn = n["PlateSensorOn"].InnerText == "true";
					}
					else if (!isCPSO && SMGlobals.IsServer145(true,iRemoteSM.Name))
						isSOShelfCheckCurrentDisabled = n["SOClassicAltScanActivated"].InnerText == "true";
					// Scan is enabled only when the unit is not exclusive, initializing or
					// configuring, and no watcher worker is running.
					toolbar.EnableButton(ConsoleToolBar.ToolButton.Scan, !Exclusive && 
						!isInitializing && !scanThread && !isConfiguring);
			
					//
					// string status
					//
					stateText.TruncatedText = n["ElevFunctionTextID"].InnerText;

					//
					//column temp
					//

					columnTempSetPoint = n["ColumnTempSetPointDegC"].InnerText;
					ambientTempBox.Text = n["AmbientTemperatureDegC"].InnerText;
					//
					//elev temp
					//

					elevTempBox.Text = n["ElevTemperatureDegC"].InnerText;
					// A set point of 0 is shown as the localized "Off" text; elevTempSetBox_Click
					// turns that text back into 0.
					string t =  n["ElevTempSetPointDegC"].InnerText;
					if (Convert.ToSingle(t,System.Globalization.NumberFormatInfo.InvariantInfo) == 0)
						t = Resources.GetString("SO_Off");
					elevTempSetBox.TruncatedText = t;
					// ElevPlateNumInAS1 is the plate number in the sampler, and 0 means none; it
					// must parse as an integer or the whole update stops here.
					String shuttlePositionNum = n["ElevPlateNumInAS1"].InnerText;  
					int pos = Convert.ToInt32(shuttlePositionNum);            
					positionLabel0.Text = shuttlePositionNum; 
					// When a scan starts from another source, a watcher is started here. Its
					// completion rereads the layout, so the shuttle-change reread below is skipped
					// for this update.
					bool doEventDriven = false;
					//automatically refresh configurations after scan completes                
					if (isScanning && !scanThread) {    
						StartScanWorker();
						doEventDriven = true;
					}               
					//    
					//shuttle plate
					//
              
					if (pos != 0 || shuttlePlateNumber != -1) 
						if (pos != shuttlePlateNumber) {
							// Only a change triggers a reread. For example, a report of 5 when the
							// number was -1 stores 5, and a later report of 0 stores -1. Repeated
							// reports of 0 while the number is -1 do nothing.
							if (pos == 0) shuttlePlateNumber = -1;
							else shuttlePlateNumber = pos;	
							if (!doEventDriven)
								RevealConfiguration(true);
						}
				}
			} else SetSOLeds(this, null, powerLed, statusLed);
      
		} catch ( Exception ex ) {
			TraceLog.WriteException(ex, "Error in SampleOrganizerTopForm.realtimeThread_DisplayStatusDataEvent");
		}
    }

    /// <summary>
    /// Fetches status and returns it through the out parameter. Going offline throws and is caught,
    /// leaving statusObject null, which the display handler treats as "LEDs off".
    /// </summary>
    void realtimeThread_RealTimeThreadEvent(out object statusObject){
		statusObject = null;
		try{
			if ( iRemoteSM != null ){
				// The ICS status is read before the online check; its value is not used further
				// here.
				string icsStatus = iRemoteSM.AutosamplerIcsStatus;
				if ( !iRemoteSM.IsOnLine ){
					throw new Exception("Autosampler Error");
				}
				// Keys must match what realtimeThread_DisplayStatusDataEvent reads: "Autosampler"
				// for unit status XML and "Plates" for plate rows.
				Hashtable ht = new Hashtable(1);
				ht["Autosampler"] = iRemoteSM.AutosamplerStatusXml;
				ht["Plates"] = iRemoteSM.PlateStatus;
				statusObject = ht;
			}
		}catch ( Exception ex ) {
			TraceLog.WriteException(ex, "Error in SampleOrganizerTopForm.realtimeThread_RealTimeThreadEvent");
		}
    }

		private void SampleOrganizerTopForm_Load(object sender, System.EventArgs e) {
			InitializeRemoting();
		}

    private void InitializeRemoting(){}

    /// <summary>
    /// Does nothing while offline. Otherwise it sends a set point of 4.0 to 40.0 °C with one
    /// decimal, where 0 or the "Off" text turns cooling off.
    /// </summary>
    private void elevTempSetBox_Click(object sender, System.EventArgs e){
		if (iRemoteSM.IsOnLine) {
			ParameterForm f = new ParameterForm(HelpFile, 
				"Maintaining_the_Sample_Manager_and_Organizer/Determining_the_status_of_the_sample_organizer.htm");
			f.OffIsZero = true;
			f.Prompt  = Resources.GetString("SO_SampleTemperature");
			f.Units = Resources.GetString("SO_DegreeC");
			f.DecimalPlaces = 1;
			// The dialog starts from the shown text, which may be the localized "Off" string.
			f.Minimum = 4.0f;
		
			f.Maximum = 40.0f;
			float TemperatureValue = -1f;
			string offstring = Resources.GetString("SO_Off");
			f.Setting = elevTempSetBox.Text; 
			if(f.ShowDialog()==DialogResult.OK){
				// "Off" is matched case-insensitively and sent as 0. For example, "off" gives 0
				// and enable false, while "25.0" gives 25 and enable true.
				if (f.Setting.ToLower() == offstring.ToLower()) {
					f.Setting = offstring;
					TemperatureValue = 0.0f;
				}
				else 
				  TemperatureValue = Convert.ToSingle(f.Setting, AcquityResources.NumericFormat);
				// Cooling is enabled only for a value above 0 that is not the off text.
				bool enable = (f.Setting.ToLower() != offstring && TemperatureValue > 0.0f);
				iRemoteSM.SetSampleTemp(enable,TemperatureValue);
			}
		}
    }

    protected void OnStopFlow(object sender, System.EventArgs e) {
      MessageBox.Show("StopFlow");
    }

    /// <summary>
    /// Same pattern as the scan command: the configure command is sent only if the watcher worker
    /// started.
    /// </summary>
    public void configShelves_Click(Object sender, System.EventArgs e) {
			if (StartScanWorker())
				iRemoteSM.ConfigureSampleOrganizer();
    }

    //
    // ADD LOG ENTRY
    // 
    void maintainAddLog_Click(object sender, System.EventArgs e)
    {
      AddLogEntry logEntryForm = new AddLogEntry();
			logEntryForm.SelectedInstrument = iRemoteSM.Name;
      logEntryForm.ShowDialog();
    }

    /// <summary>
    /// A reset also clears the local motors-disabled flag, because the flag is not read back from
    /// status.
    /// </summary>
    private void controlReset_Click(object sender, EventArgs e) {
			InitializeRemoting();
			iRemoteSM.ResetAutosampler();
			isSMMotorCurrentDisabled = false;
    }
		//
		// starts waiting in the background for a scan or configuration to finish
		//
		internal bool StartScanWorker() {
			// Handlers are removed before being added, so repeated calls keep exactly one of each.
			// RunWorkerAsync throws while the worker is busy, and then false is returned with
			// scanThread unchanged.
			try {
				scanBackgroundWorker.DoWork -= new DoWorkEventHandler(ScanProc2);
				scanBackgroundWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(scanBackgroundWorker_RunWorkerCompleted);
				scanBackgroundWorker.DoWork += new DoWorkEventHandler(ScanProc2);
				scanBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(scanBackgroundWorker_RunWorkerCompleted);
				scanBackgroundWorker.RunWorkerAsync();
			} catch (Exception e) {
				TraceLog.WriteException(e);
				return false;
			} 
			// scanThread is set only after the worker started; RunWorkerCompleted clears it.
			scanThread = true;
			return true;	
		}

		/// <summary>
		/// After the wait ends, rereads the layout. scanThread is cleared even if the reread
		/// throws, so scan and configure become available again.
		/// </summary>
		void scanBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			try {
				RevealConfiguration(true);
			} catch (Exception err) {
				TraceLog.WriteException(err);
			} finally {
				scanThread = false;
			}
		}

		/// <summary>
		/// Runs on the worker thread and only waits, reading the flags the status handler sets.
		/// First it waits up to maxWaitStart polls for a scan or configure to start. If one does,
		/// it waits up to maxWaitScan polls for it to finish.
		/// </summary>
		internal void ScanProc2(object sender, EventArgs e) {
			int i = 0;
			// If neither flag rises within about 5 s, the second loop is skipped and the worker
			// ends at once.
			while ( (!isConfiguring && !isScanning) && i < maxWaitStart) {
				i++;
				System.Threading.Thread.Sleep(sleepingTime);
			}
			// The second wait ends when both flags clear or after about 60 s, whichever comes
			// first.
			if (isConfiguring || isScanning) {
				i = 0;
				while ((isConfiguring || isScanning) && i < maxWaitScan) {
					i++;
					System.Threading.Thread.Sleep(sleepingTime);
				}
			}
		}

    //
    //State Menu Update Delegates
    //
    void configShelves_Update(object sender, System.EventArgs e) {
      // Shared by the scan-and-store item and the CPSO disable-motors item. Both are disabled
      // while the unit is exclusive, a watcher runs, or the unit is busy.
      Crownwood.DotNetMagic.Menus.MenuCommand command =
        (Crownwood.DotNetMagic.Menus.MenuCommand)sender;
			bool b = !Exclusive && !scanThread && !isBusy;
			// The item is recognised by its localized text, so only scan-and-store is also blocked
			// while the motors are disabled.
			if (command.Text == Resources.GetString("SO_Menu_ScanAndStoreShelfLayout")) {
				b = b && !isSMMotorCurrentDisabled;
			}
      ((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Enabled =
          b;
    }
    /// <summary>
    /// The check mark shows the local motors-disabled flag.
    /// </summary>
    void configCheckMark_Update(object sender, System.EventArgs e){
			Crownwood.DotNetMagic.Menus.MenuCommand command = 
				sender as Crownwood.DotNetMagic.Menus.MenuCommand;
			command.Checked = isSMMotorCurrentDisabled;
		}
		/// <summary>
		/// The check mark follows isSOPlateSensorOn, which plateSensor_Click flips and each CPSO
		/// status update overwrites.
		/// </summary>
		void plateSensorCheckMark_Update(object sender, System.EventArgs e){
			Crownwood.DotNetMagic.Menus.MenuCommand command = 
				sender as Crownwood.DotNetMagic.Menus.MenuCommand;
			command.Checked = isSOPlateSensorOn;
		}
		//
		// Enable SM info update if the Module Information SM menu item while EXCLUSIVE by Data Collect w/ MassLynx
    //
    void moduleInfo_Update(object sender, System.EventArgs e) {
      // Outside service mode the item is always enabled; in service mode it is disabled while the
      // unit is exclusive or a scan watcher runs.
      if (Globals.isServiceMode)
          ((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Enabled = !Exclusive && !scanThread;
      else
        ((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Enabled = true;
    }
  
    /// <summary>
    /// Used by the reset item, so a reset is blocked while another client holds the unit
    /// exclusively.
    /// </summary>
    void MenuItemNotExclusive(object sender, System.EventArgs e) {
      ((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Enabled =  
          (!Exclusive);
    }
    //
    //Set the LEDs on the Sample Organizer form: first var is base org. form
    //

    internal void SetSOLeds(ConsoleForm f, XmlDocument doc, ConsoleStatusLED power, ConsoleStatusLED run) {
      // A null document means no status, so both LEDs go dark; otherwise power follows the form's
      // Offline flag and run follows the LedState text.
      if (doc == null) {
        power.Mode = LED.Mode.Off;
        run.Mode = LED.Mode.Off;
      } else {
        XmlNode n = doc.DocumentElement;
        power.Mode = (f.Offline ? LED.Mode.Off : LED.Mode.Solid);
        // statusLEDResource is used only to convert the LedState text into an LED mode.
        run.Mode = statusLEDResource.StringToMode(n["LedState"].InnerText);
      }

    }
    /// <summary>
    /// Sets Visible rather than Enabled, so outside service mode the item is hidden.
    /// </summary>
    private void MenuItemOnlineOfflineServiceOnly(object sender, System.EventArgs e) {
      ((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Visible = Globals.isServiceMode;
    }

    private void MenuItemOnlineOffline(object sender, System.EventArgs e) {
      ((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Enabled = iRemoteSM.IsAvailable;
    }
    /// <summary>
    /// Reads the remote directly rather than the form's cached Exclusive flag.
    /// </summary>
    private void MenuItemConfig(object sender, System.EventArgs e) {
      ((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Enabled = iRemoteSM.IsOnLine && !iRemoteSM.IsExclusive;
    }
		/// <summary>
		/// Like MenuItemConfig, and also disabled while the motors are disabled.
		/// </summary>
		private void PlateSensor_MenuItemConfig(object sender, System.EventArgs e) {
			((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Enabled = iRemoteSM.IsOnLine && 
				!iRemoteSM.IsExclusive && !isSMMotorCurrentDisabled;
    }
    /// <summary>
    /// The NVRAM reset is sent only after a Yes; the unit is then told to be power-cycled.
    /// </summary>
    protected void troubleshootResetNVRam_Click(Object sender, System.EventArgs e) {
			if (iRemoteSM != null) {
				string warning = Resources.GetString("ResetNVRam_Warning");
				if (AcquityMessageBox.Show(2, warning, Resources.GetString("ResetNVRam_Caption"),
					MessageBoxButtons.YesNo, AcquityMessageBox.MessageType.Question) == DialogResult.Yes) {
					iRemoteSM.ResetSONVRam();
					string s = Resources.GetString("ResetNVRam_CyclePower");
					AcquityMessageBox.Show(s, Resources.GetString("ResetNVRam_Caption"), MessageBoxButtons.OK,
						AcquityMessageBox.MessageType.Information);
				}
			}
    }
		/// <summary>
		/// The transfer runs only on OK, using the cycle count entered; errors are logged.
		/// </summary>
		protected void plateTransfer_Click(Object sender, System.EventArgs e){
			try{
				SOPlateTransfer f = new SOPlateTransfer();       
				if (f.ShowDialog() == DialogResult.OK)
					SMGlobals.Compat(iRemoteSM.Name).SOPlateTransfer( f.TransferCycles );
			}catch(Exception ex){
				TraceLog.WriteException(ex);
			} 
		}
		/// <summary>
		/// The prompt depends on the current state, and an OK sends the opposite state. The local
		/// flag is flipped at once so the menu check updates before the next status report confirms
		/// it.
		/// </summary>
		protected void plateSensor_Click(Object sender, System.EventArgs e){
			try{
				if ( iRemoteSM == null )
					return;
				if (AcquityMessageBox.Show(
					String.Format((isSOPlateSensorOn ? 
					Resources.GetString("SOTopForm_PlateSensorOffPrompt") : 
					Resources.GetString("SOTopForm_PlateSensorOnPrompt")), new object[] {}),
					Resources.GetString("S0TopForm_Caption_PlateSensorOn"), 
					MessageBoxButtons.OKCancel, 
					AcquityMessageBox.MessageType.Warning,
					helpFile, "/Maintaining_the_Sample_Manager_and_Organizer/plate_sensor_on.htm") == DialogResult.OK) 
				{
					// Sends the toggled value, then mirrors it locally.
					SMGlobals.Compat(iRemoteSM.Name).SOPlateSensor( !isSOPlateSensorOn);
					isSOPlateSensorOn = !isSOPlateSensorOn;
				}
				F1HelpFilter.SetHelpID(this, helpFile, helpKeyword, parentHelpFile);
			}catch(Exception ex){
				TraceLog.WriteException(ex);
			} 
		}
    /// <summary>
    /// A second click on a checked item re-enables the motors through a full reset without asking.
    /// Disabling needs a Yes and then sets the local flag.
    /// </summary>
    private void maintainDisableMotors_Click(Object sender, System.EventArgs e){
			if (iRemoteSM != null){
				if(isSMMotorCurrentDisabled) {
					iRemoteSM.ResetAutosampler();
					isSMMotorCurrentDisabled = false;
				}
				else {
					if (AcquityMessageBox.Show(
						String.Format(Resources.GetString("SOTopForm_DisableMotorsPrompt"), new object[] {}),
						Resources.GetString("S0TopForm_Caption_DisableMotors"), 
						MessageBoxButtons.YesNo, 
						AcquityMessageBox.MessageType.Warning,
						helpFile, "/Maintaining_the_Sample_Manager_and_Organizer/disabling_the_motors.htm") == DialogResult.Yes) {
						iRemoteSM.DisableMotors();
						isSMMotorCurrentDisabled = true;
					}
					F1HelpFilter.SetHelpID(this, helpFile, helpKeyword, parentHelpFile);
				}
			}
		}
		/// <summary>
		/// Re-enabling the shelf check needs no confirmation; disabling it needs OK. On servers
		/// that report it, the next status update overwrites the local flag.
		/// </summary>
		private void maintainDisableShelfCheck_Click(Object sender, System.EventArgs e){			
			if (iRemoteSM != null){
				if(isSOShelfCheckCurrentDisabled) {
					SMGlobals.Compat(iRemoteSM.Name).SODisableShelfCheck( false );
					isSOShelfCheckCurrentDisabled = false;
				}
				else {
					if (AcquityMessageBox.Show(
						String.Format(Resources.GetString("SOTopForm_DisableShelfCheckPrompt"), new object[] {}),
						Resources.GetString("S0TopForm_Caption_DisableShelfCheck"), 
						MessageBoxButtons.OKCancel, 
						AcquityMessageBox.MessageType.Warning,
						helpFile, "/Maintaining_the_Sample_Manager_and_Organizer/disabling_shelf_check.htm") == DialogResult.OK) {
						
						SMGlobals.Compat(iRemoteSM.Name).SODisableShelfCheck( true );
						isSOShelfCheckCurrentDisabled = true;
					}
					F1HelpFilter.SetHelpID(this, helpFile, helpKeyword, parentHelpFile);
				}
			}
		}

		/// <summary>
		/// Disables the item while the shelf check is already disabled.
		/// </summary>
		public void disableShelfCheck_Update(object sender, System.EventArgs e) {
			// Checkbox and menu disabled while classic alt scan on
			((Crownwood.DotNetMagic.Menus.MenuCommand)sender).Enabled = (!isSOShelfCheckCurrentDisabled);
		}
		/// <summary>
		/// The check mark shows whether the shelf check is disabled.
		/// </summary>
		void disableShelfCheckCheckMark_Update(object sender, System.EventArgs e){
			Crownwood.DotNetMagic.Menus.MenuCommand command = 
				sender as Crownwood.DotNetMagic.Menus.MenuCommand;
			command.Checked = isSOShelfCheckCurrentDisabled;
		}
	}
}
