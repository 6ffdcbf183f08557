/*
 * Shows the sample organizer schematic: 21 shelf rectangles and number labels over a picture, live
 * motor, sensor, temperature and pneumatic readings, and click handlers that send commands through
 * the remote sample manager interface. A RealtimeThread fetches status XML in
 * realtimeThread_RealTimeThreadEvent and paints it in realtimeThread_DisplayStatusDataEvent, which
 * calls RevealConfiguration to restyle the shelves. labels, shelves and shelfClickEnable are
 * indexed 0 to 20, while shelfData uses logical positions 1 to 21. Commands first pass IsScanning
 * and IsPlateInAutosampler; shelf transfers need exclusive control, which deactivation releases.
 * Scans run a BackgroundWorker that waits on the parent form's flags.
 */
using System;
using System.Threading; 
using System.Windows.Forms; 
using System.Xml;
using System.Drawing;
using System.Globalization;
using System.Collections;
using System.ComponentModel;
using Crownwood.DotNetMagic.Menus;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// ComVisible(false) keeps the form out of COM; everything it shows comes from status pushed in
	/// by the RealtimeThread.
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class SOSchematicForm : ConsoleForm
	{
        #region Instance Variables and Methods
		/// <summary>
		/// Holds five images loaded from the form's resources; no other shown code reads it.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// ShuttleX, ShuttleY and Z are the clickable motor readouts. InitializeComponent wires
		/// them to ShuttleX_Click, ShuttleY_Click and Z_Click, and each of those opens a move
		/// dialog.
		/// </summary>
		private ConsoleLabel ShuttleX;
		private ConsoleLabel ShuttleY;
		private ConsoleLabel Z;
		private ConsoleLabel label1;
		private ConsoleLabel label2;
		private ConsoleLabel label3;
		/// <summary>
		/// The status update swaps the cached doorOpenBm or doorClosedBm into this picture box,
		/// depending on IsElevDoorOpen.
		/// </summary>
		private System.Windows.Forms.PictureBox doorOpenState;
		/// <summary>
		/// The status update sets this image from ElevPlateOverTravelSensor, choosing between the
		/// detected and inactive bitmaps.
		/// </summary>
		private System.Windows.Forms.PictureBox plateOverTravel;
		private ConsoleGroupBox groupBox1;
		private ConsoleLabel label6;
		private ConsoleLabel label7;
		private ConsoleLabel label8;
		private ConsoleLabel label9;
		private ConsoleLabel consoleLabel1;
		private ConsoleLabel consoleLabel2;
		private ConsoleLabel consoleLabel3;
		private ConsoleLabel consoleLabel4;
		/// <summary>
		/// Built by AddMenu in the constructor, which forwards to the parent form, and then
		/// restyled with the Data background and MenuCommand font.
		/// </summary>
		private Crownwood.DotNetMagic.Menus.MenuControl topMenu;

		/// <summary>
		/// Set on the first Activated event, so the full configuration read through
		/// RevealConfiguration(true) happens once per form; later activations only re-enable
		/// updates.
		/// </summary>
		private bool initialized = false;
		/// <summary>
		/// Every command and status fetch in this form goes through this interface. Only the
		/// two-argument constructor sets it, so a form built with the parameterless constructor has
		/// nothing to talk to.
		/// </summary>
		private Talrelor.DALLENOR.Remote.IRemoteSM iRemoteSM = null;
		/// <summary>
		/// Public so other code can reach the toolbar. The constructor builds it with five buttons,
		/// and the status update enables, disables and re-images them on each tick.
		/// </summary>
		public ConsoleToolBar toolbar = null;
		/// <summary>
		/// Cached in the constructor from CoreSampleOrganizer resources, so each status tick
		/// assigns an existing bitmap instead of loading a new one.
		/// </summary>
		private System.Drawing.Bitmap doorOpenBm = null;
		private System.Drawing.Bitmap doorClosedBm = null;
		private System.Drawing.Bitmap overTravelInactiveBm = null;
		private System.Drawing.Bitmap overTravelDetectedBm = null;

		/// <summary>
		/// Receives the ColumnTempSetPointDegC text on every status tick that carries XML.
		/// </summary>
		private string columnTempSetPoint;
		/// <summary>
		/// Mirrors the ETSHomeSensor flag. Both the status update and the polling loop in Z_Click
		/// write it, and Z_Click needs it true before any Z move.
		/// </summary>
		private bool yIsHome;
		/// <summary>
		/// Starts at 22, so shelfData gets 22 entries (indices 0 to 21). RevealConfiguration later
		/// overwrites it with ShelfCount from the plate configuration but never resizes shelfData.
		/// </summary>
		private int shelfCount = 22;
		/// <summary>
		/// Holds the shelf number shown at each of the 21 positions, or 0 where the position is
		/// hidden. It is handed to SOZForm as the list of shelves the Z axis can reach.
		/// </summary>
		private int[] shelfAssignments;  
		/// <summary>
		/// Raw XML strings from the last RevealConfiguration(true) pass. configurationXML is
		/// fetched only when smConfigXML is non-empty, so it can keep an older value when the
		/// autosampler configuration comes back empty.
		/// </summary>
		private string smConfigXML = null;
		private string configurationXML = null;
		/// <summary>
		/// Plate status XML, refetched on every RevealConfiguration call whatever its argument.
		/// </summary>
		private string plateStatusXML = null;
		/// <summary>
		/// True while the status State equals the initializing system state. While it is set, the
		/// scan and exclusive buttons are disabled, the leak rate is blanked and IsScanning refuses
		/// commands.
		/// </summary>
		private bool isInitializing = false;
		/// <summary>
		/// elevTempBox shows ElevTemperatureDegC with degree units set in the constructor, and
		/// elevTempSetBox shows the set point or Off. Clicking elevTempSetBox opens the temperature
		/// editor.
		/// </summary>
		private ConsoleLabel elevTempBox;
		private ConsoleLabel elevTempSetBox;
        /// <summary>
        /// Axis sensor LEDs driven by SetLED: X from the LoATS sensors, Y from the ETS sensors and
        /// Z from the Elev sensors.
        /// </summary>
        private ConsoleStatusLED ledXAway;
        private ConsoleStatusLED ledZAway;
        private ConsoleStatusLED ledXHome;
        private ConsoleStatusLED ledZHome ;
        private ConsoleStatusLED ledYHome;
        private ConsoleStatusLED ledYAway;
        /// <summary>
        /// Set when this form requested exclusive control and cleared in ReleaseAndReset;
        /// isSMExclusive is the instrument's own IsExclusive flag. Menus and the scan button are
        /// allowed when myExclusive is true or the instrument is not exclusive.
        /// </summary>
        private bool myExclusive = false;
        private bool isSMExclusive = false;
        /// <summary>
        /// Root of the latest status XML. ledPanelDetail_Click reads the 24 V value from it, so it
        /// stays null until the first status update arrives.
        /// </summary>
        private System.Xml.XmlNode autoRoot = null;
		/// <summary>
		/// A single popup shared by the hover handler and ShowDetail. Each hover replaces it with a
		/// new ComponentInfo(false, 0), so ShowDetail reuses whichever popup was created last.
		/// </summary>
		private ComponentInfo info = null;

        /// <summary>
        /// Constructed with this form as its argument at the end of the two-argument constructor.
        /// Dispose checks it for null because the parameterless constructor never creates it.
        /// </summary>
        private RealtimeThread realtimeThread;
        /// <summary>
        /// Position number labels built in AddPositionLabels; labels[k] carries Tag k as a string
        /// and sits at yLabel[k].
        /// </summary>
        private ConsoleLabel[] labels;
        /// <summary>
        /// Transfer time readouts. ShowTransferTime fills them with three decimals from the
        /// ElevLoATS and ElevETS home and away time elements.
        /// </summary>
        private ConsoleLabel xTransferTimeAway;
        private ConsoleLabel xTransferTimeHome;
        private ConsoleLabel yTransferTimeAway;
        private ConsoleLabel yTransferTimeHome;
        /// <summary>
        /// Designer plate rectangles. The constructor looks them up by name, so shelf2 through
        /// shelf22 become shelves[0] through shelves[20]. Renaming one of them breaks that lookup.
        /// </summary>
        private ConsoleLabel shelf22;
        private ConsoleLabel shelf14;
        private ConsoleLabel shelf15;
        private ConsoleLabel shelf16;
        private ConsoleLabel shelf17;
        private ConsoleLabel shelf18;
        private ConsoleLabel shelf19;
        private ConsoleLabel shelf20;
        private ConsoleLabel shelf21;
        /// <summary>
        /// Screen y coordinate for each of the 21 positions, with index 0 lowest on screen. The
        /// constructor fills it from one of two tables, chosen by isCPSO.
        /// </summary>
        private int [] yLabel;

        private ConsoleLabel shelf3;
        private ConsoleLabel shelf4;
        private ConsoleLabel shelf5;
        private ConsoleLabel shelf6;
        private ConsoleLabel shelf7;
        private ConsoleLabel shelf8;
        private ConsoleLabel shelf9;
        private ConsoleLabel shelf10;
        private ConsoleLabel shelf11;
        private ConsoleLabel shelf12;
        private ConsoleLabel shelf13;
        private ConsoleLabel shelf2;
        /// <summary>
        /// Per-position shelf and plate data keyed by the logical index from
        /// SampleOrganizerTopForm.ToLogicalIndex. RevealConfiguration only writes slots 1 to 21, so
        /// slot 0 is never filled there.
        /// </summary>
        private WElevShelfData[] shelfData;
        /// <summary>
        /// Plate rectangles: shelves[k] is the designer control named shelf(k+2), found by name in
        /// the constructor.
        /// </summary>
        private System.Windows.Forms.Label[] shelves;
        /// <summary>
        /// shelfClickEnable[k] gates clicks on labels[k] and shelves[k]. After construction,
        /// SetPlateClick(k+1, ...) is its only writer.
        /// </summary>
        private bool[] shelfClickEnable;
        /// <summary>
        /// Plate number reported in ElevPlateNumInAS1. RevealConfiguration marks the position whose
        /// label equals it as In Sample Manager.
        /// </summary>
        private int shuttlePlate = 0;
        /// <summary>
        /// Shows ElevHeaterCoolerPercentPower as it arrives, with percent units assigned in the
        /// constructor.
        /// </summary>
        private ConsoleLabel heaterCoolerPower;
        /// <summary>
        /// Receives the ElevFunctionTextID text on each status tick.
        /// </summary>
        private string stateText;

        /// <summary>
        /// A plate height at or below 0.1 counts as an empty shelf: the rectangle is drawn bordered
        /// and cannot be clicked.
        /// </summary>
        private const float MinPlateHeight = 0.1f;
        /// <summary>
        /// Static, so a threshold read by one form instance is seen by every instance.
        /// </summary>
        private static float pneumaticLeakRateThreshold = 10.0f;

        /// <summary>
        /// The top form supplies the menu, the power and status LEDs and the shared scan state:
        /// isScanning, isConfiguring, scanThread, scanBackgroundWorker and scanUpdateSchematicForm.
        /// Both this form's handlers and its worker thread read that state.
        /// </summary>
        private SampleOrganizerTopForm parent;
        private ConsolePanel ledPanel;
        private ConsoleLabel lampState;
        private ConsoleLabel power;
        /// <summary>
        /// Internal LEDs that parent.SetSOLeds sets on every status tick, with or without XML.
        /// </summary>
        internal ConsoleStatusLED powerLed;
        internal ConsoleStatusLED statusLed;
        private Microsoft.Samples.LocalizationFilter localizationFilter1;
        /// <summary>
        /// Visible only on CPSO instruments, after CPSOInit reveals it.
        /// </summary>
        private System.Windows.Forms.PictureBox powerSupplyState;
        /// <summary>
        /// Visible only on CPSO. Clicking it shows the 24 V supply reading taken from autoRoot.
        /// </summary>
        private System.Windows.Forms.PictureBox ledPanelDetail;
        /// <summary>
        /// Chosen once in the constructor. It selects the yLabel table, the CPSO-only controls and
        /// images, and whether the status update reads the pneumatic, latch and sensor elements.
        /// </summary>
        private bool isCPSO;
        private ConsoleLabel plateLatchLabel;
        private ConsoleLabel plateLatchTimeHome;
        private ConsoleLabel plateLatchTimeAway;
        /// <summary>
        /// CPSOInit replaces its designer image with the CPSO schematic. The position labels and
        /// plate rectangles are brought to the front over it.
        /// </summary>
        private System.Windows.Forms.PictureBox schematicPicture;
        /// <summary>
        /// Pneumatic readouts. pressureBox is shown on every instrument, while the dump valve and
        /// leak-rate controls are revealed only for CPSO.
        /// </summary>
        private ConsoleLabel dumpValve;
        private ConsoleLabel leakRateBox;
        private ConsoleLabel pressureBox;
        private ConsoleLabel labelDumpValve;
        private ConsoleLabel labelLeakRate;
        private System.Windows.Forms.PictureBox pressurePicture;
        private ConsoleLabel labelPneumatics;
        private System.Windows.Forms.PictureBox ThermometerImage;
        private ConsoleLabel PlateLatch;
        private ConsoleStatusLED LEDPlateLatchDown;
        private ConsoleStatusLED LEDPlateLatchUp;
        private ConsoleLabel consoleLabel5;
        private System.Windows.Forms.ToolTip statusToolTip;
        /// <summary>
        /// Shown in yellow when the leak rate is valid and exceeded, and hidden with house air or
        /// during initialization.
        /// </summary>
        private ConsoleLabel labelLeakRateExceeded;
        /// <summary>
        /// Created in CPSOInit for every instrument. StartScanWorker attaches its DoWork and
        /// RunWorkerCompleted handlers.
        /// </summary>
        private System.ComponentModel.BackgroundWorker scanBackgroundWorker;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The four sensor images are loaded only for CPSO and stay null otherwise. The status
        /// update assigns them only inside its isCPSO branch.
        /// </summary>
        private System.Drawing.Image plateSensorActiveBm = null;
        private System.Drawing.Image plateSensorInactiveBm = null;
        private System.Drawing.Image shelfSensorActiveBm = null;
        private System.Drawing.Image shelfSensorInactiveBm = null;
        private System.Windows.Forms.PictureBox plateSensorImg = null;
        private System.Windows.Forms.PictureBox shelfSensorImg = null;
        private IdentityInfo identityInfo = Identity.Info();
        /// <summary>
        /// RevealConfiguration resizes every plate rectangle to 108 by 14 pixels, whatever its
        /// designer size.
        /// </summary>
        private System.Drawing.Size defaultPlateSize = new System.Drawing.Size(108, 14);
		#endregion  // Instance Variables and Methods


		/// <summary>
		/// Builds only the designer controls. The realtime thread, toolbar, shelf arrays, parent
		/// and remote interface stay unset, and an exception is only logged.
		/// </summary>
		public SOSchematicForm()
		{
            // Runs only the designer setup. This form has no remote interface, parent or realtime
            // thread, so its handlers that use those fields cannot work.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex);
            }
		}

		#region Constructor
		/// <summary>
		/// The order matters. yLabel is allocated, the designer controls are built and the
		/// coordinate table is filled; only then do CPSOInit, AddPositionLabels and the shelf loop
		/// read yLabel. The RealtimeThread is attached last, after every array its handlers touch
		/// exists. Any exception is logged and leaves the later fields unset.
		/// </summary>
		public SOSchematicForm(Talrelor.DALLENOR.Remote.IRemoteSM iRemote, SampleOrganizerTopForm soTopForm)
		{
            //Classify the instrument type here to calculate positions
            try
            {
                // Assigned first because the CPSO classification just below reads iRemoteSM.Name.
                iRemoteSM = iRemote;
                parent = soTopForm;    // Set parent to main SM window
                try
                {
                    // If the instrument cannot be classified, it falls back to the non-CPSO
                    // layout.
                    isCPSO = SMGlobals.Compat(iRemoteSM.Name).IsCPSO();
                }
                catch
                {
                    isCPSO = false;
                }
                yLabel = new int[21];

                // Creates the designer controls, including shelf2 to shelf22, which the shelf loop
                // below finds by name, and the picture and temperature controls that CPSOInit
                // moves.
                InitializeComponent();

                if (!isCPSO)
                {
                    // Non-CPSO table: positions are about 15 to 16 pixels apart, with a 64-pixel
                    // gap between index 5 (372) and index 6 (308).
                    yLabel[0] = 449;
                    yLabel[1] = 434;
                    yLabel[2] = 419;
                    yLabel[3] = 403;
                    yLabel[4] = 387;
                    yLabel[5] = 372;
                    yLabel[6] = 308;
                    yLabel[7] = 292;
                    yLabel[8] = 277;
                    yLabel[9] = 261;
                    yLabel[10] = 245;
                    yLabel[11] = 229;
                    yLabel[12] = 213;
                    yLabel[13] = 198;
                    yLabel[14] = 182;
                    yLabel[15] = 166;
                    yLabel[16] = 151;
                    yLabel[17] = 135;
                    yLabel[18] = 119;
                    yLabel[19] = 103;
                    yLabel[20] = 88;
                }
                else
                {
                    // CPSO table: indices 5, 6 and 7 all sit at 307, so those three positions are
                    // drawn at the same height.
                    yLabel[0] = 447;
                    yLabel[1] = 429;
                    yLabel[2] = 410;
                    yLabel[3] = 392;
                    yLabel[4] = 374;
                    yLabel[5] = 307;
                    yLabel[6] = 307;
                    yLabel[7] = 307;
                    yLabel[8] = 290;
                    yLabel[9] = 273;
                    yLabel[10] = 257;
                    yLabel[11] = 240;
                    yLabel[12] = 223;
                    yLabel[13] = 206;
                    yLabel[14] = 190;
                    yLabel[15] = 173;
                    yLabel[16] = 156;
                    yLabel[17] = 139;
                    yLabel[18] = 123;
                    yLabel[19] = 106;
                    yLabel[20] = 90;
                }

                // CPSOInit runs for every instrument because it creates scanBackgroundWorker
                // before its CPSO check.
                CPSOInit();
        
            // AddPositionLabels reads yLabel, so it must come after the table fill above.
            AddPositionLabels();
			// Units can only be set after InitializeComponent has created these labels.
			elevTempBox.Units = Resources.GetString("SO_DegreeCelcius");
			heaterCoolerPower.Units = Resources.GetString("SO_PercentPower");

			// The door and over-travel bitmaps are cached once and swapped into the picture boxes
			// on each status update.
			doorOpenBm        = CoreSampleOrganizer.DoorOpen;
			doorClosedBm      = CoreSampleOrganizer.DoorClosed;
			overTravelDetectedBm  = CoreSampleOrganizer.OverTravelDetected;
			overTravelInactiveBm  = CoreSampleOrganizer.OverTravelInactive;
            // The sensor bitmaps are CPSO-only. A failure here is logged, and the sensor picture
            // boxes keep their designer images.
            if(isCPSO)
            {
                try
                {
                        plateSensorActiveBm = CoreSampleOrganizer.PlateSensorActive;
                        plateSensorInactiveBm = CoreSampleOrganizer.PlateSensorInactive;
                        shelfSensorActiveBm = CoreSampleOrganizer.ShelfSensorActive;
                        shelfSensorInactiveBm = CoreSampleOrganizer.ShelfSensorInactive;
                }
                catch (Exception e)
                {
                    TraceLog.WriteException(e, "Error in SMSchematicForm.ctor. CPSO Load images failure.");
                }
            }

            // AddMenu forwards to parent, which is assigned above; calling it before that
            // assignment would dereference null.
            topMenu = AddMenu(this);
			// The toolbar is sized from the form's size at this point, and its button order is
			// fixed by this array.
			toolbar = new ConsoleToolBar(
				this.Size,
				new ConsoleToolBar.ToolButton[]{
                    ConsoleToolBar.ToolButton.StopFlow,
					ConsoleToolBar.ToolButton.InitializeSampleOrganizer,
					ConsoleToolBar.ToolButton.ScanSampleOrganizer,
					ConsoleToolBar.ToolButton.Exclusive,
					ConsoleToolBar.ToolButton.ReturnHome
				});
			// Stretches the toolbar to the full form height.
			toolbar.Size = new System.Drawing.Size(toolbar.Width,this.Height);
			// Added as a control after the designer layout, so it sits over the form's left edge
			// with the full form height.
			this.Controls.Add(toolbar);
            // StopFlow and ReturnHome go to shared Globals handlers, while initialize, scan and
            // exclusive go to this form's own methods.
            toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.StopFlow, new ConsoleToolBar.ToolButtonDelegate(Globals.StopFlow_click));
            toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.ReturnHome, new ConsoleToolBar.ToolButtonDelegate(Globals.ReturnHome_Click));

			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.InitializeSampleOrganizer, new ConsoleToolBar.ToolButtonDelegate(controlReset_Click));
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.ScanSampleOrganizer, new ConsoleToolBar.ToolButtonDelegate(ScanSampleOrganizer_Click));
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.Exclusive, new ConsoleToolBar.ToolButtonDelegate(ActivateSchematic_ButtonClick));

			// Applies the Data background to the form, menu and schematic picture so they share
			// one backdrop.
			ConsoleStyles.ChangeBackground(this, BackgroundStyleType.Data);
			ConsoleStyles.ChangeBackground(topMenu, BackgroundStyleType.Data);
			ConsoleStyles.ChangeBackground(schematicPicture, BackgroundStyleType.Data);
			ConsoleStyles.ChangeFont(topMenu, FontStyleType.MenuCommand);

			// Zero means a position with no shelf assigned. Every position starts at 0 until
			// RevealConfiguration fills in the shelf numbers.
			shelfAssignments = new int[21];
			for(int i=0;i<21;i++)
				shelfAssignments[i] = 0 ;
			// The array object is a ConsoleLabel[] stored in a Label[] field, so only ConsoleLabel
			// instances can be put into it. The designer shelf controls are ConsoleLabel.
			shelves = new ConsoleLabel[21];
            // Clicks start disabled everywhere. Only SetPlateClick turns a position on.
            shelfClickEnable = new bool[21];

            try
            {

                for (int i = 0; i < 21; i++)
                {
                    shelfClickEnable[i] = false;
                    // Position i maps to the control named shelf(i+2), so shelves[0] is shelf2 and
                    // shelves[20] is shelf22. Each one is nudged to one pixel below its position
                    // label.
                    string controlName = "shelf" + Convert.ToString(i + 2);
                    // Only the form's top-level controls are searched. The shelf controls are
                    // added directly to the form in InitializeComponent, not to a panel or group
                    // box.
                    foreach (Control control in this.Controls)
                    {
                        if (control.Name == controlName)
                        {
                            shelves[i] = control as Label;
                            shelves[i].Click += new EventHandler(ShelfRectangle_Click);
                            shelves[i].Location = new Point(shelves[i].Location.X, yLabel[i] + 1);
                            break;
                        }
                    }
                }

                // Starts at 1, so shelves[0] gets no hover handlers and no Tag. The Tag i+1 is the
                // shelfData index that platePosition_MouseHover uses; for example, shelves[4]
                // (shelf6) gets Tag 5.
                for (int i = 1; i < 21; i++)
                {
                    // Expects all 21 lookups above to have succeeded. A null entry throws here,
                    // which skips the shelfData and realtime thread setup that follows; the
                    // exception is then logged.
                    shelves[i].MouseLeave += new EventHandler(platePosition_MouseLeave);
                    shelves[i].MouseHover += new EventHandler(platePosition_MouseHover);
                    shelves[i].Tag = Convert.ToInt32(i + 1);
                }
                // Sized from shelfCount, which is still 22 here, so logical indices 1 to 21 and
                // ToPlateIndex's scan of 0 to 21 stay in range.
                shelfData = new WElevShelfData[shelfCount];

                // RealTimeThreadEvent fetches the data and DisplayStatusDataEvent shows it.
                // EnableUpdates is switched on in Activated and off in Deactivate and Dispose.
                realtimeThread = new RealtimeThread(this);
                realtimeThread.DisplayStatusDataEvent += new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
                realtimeThread.RealTimeThreadEvent    += new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
            }

            catch (Exception ex)
            {
                // Inner catch. The realtime thread is attached only if everything in this block
                // succeeds.
                TraceLog.WriteException(ex, "Error in SMSchematicForm.ctor");
            }
        }
        catch (Exception ex)
      {
        // Outer catch for failures in classification, layout, menu or toolbar setup.
        TraceLog.WriteException(ex, "Error in SMSchematicForm.ctor");
      }

		} 
        #endregion  

        #region Other constructors
        /// <summary>
        /// Creates the scan worker for every instrument. For CPSO only, it also swaps in the CPSO
        /// schematic picture, reveals the power, LED, leak-rate, latch, dump-valve and sensor
        /// controls the designer hides, and shifts the temperature group down. A failure is logged
        /// and leaves the remaining controls in their designer state.
        /// </summary>
        private void CPSOInit()
        {
            // Constructed unconditionally, because IsScanning, the toolbar logic and the menu
            // update handlers read scanBackgroundWorker.IsBusy on every instrument.
            scanBackgroundWorker = new BackgroundWorker();
            if (!isCPSO)
                return;
            try
            {
                // The rest of this block only changes visibility and z-order, apart from the
                // 105-pixel shift of the temperature group below.
                schematicPicture.Image = CoreSampleOrganizer.CPSOSchematic; //CPSO version
                powerSupplyState.Visible = true;
                powerSupplyState.BringToFront();
                ledPanelDetail.Visible = true;
                ledPanelDetail.BringToFront();
                 labelLeakRate.Visible = true;
                 leakRateBox.Visible = true;
                 leakRateBox.BringToFront();
                 PlateLatch.Visible = true;
                 LEDPlateLatchUp.Visible = true;
                 LEDPlateLatchDown.Visible = true;
                 labelDumpValve.Visible = true;
                 dumpValve.Visible = true;
                 plateLatchLabel.Visible = true;
                 plateLatchTimeAway.Visible = true;
                 plateLatchTimeHome.Visible = true;
                 plateSensorImg.Visible= true;
                 shelfSensorImg.Visible= true;
                //The thermometer is going to be shifted down 105 pixels
                elevTempBox.Location = new Point(elevTempBox.Location.X, elevTempBox.Location.Y + 105);
                // The reading, set point and heater/cooler power boxes move by the same 105 pixels
                // so they stay aligned with the thermometer.
                ThermometerImage.Location = new Point(ThermometerImage.Location.X, ThermometerImage.Location.Y + 105);
                elevTempSetBox.Location = new Point(elevTempSetBox.Location.X, elevTempSetBox.Location.Y + 105);
                heaterCoolerPower.Location = new Point(heaterCoolerPower.Location.X, heaterCoolerPower.Location.Y + 105);
            }

            catch (Exception ex)
            {
                TraceLog.WriteException(ex, "Cannot load interactive image");
            }
        }
        #endregion

		/// <summary>
		/// Turns off updates and detaches both realtime handlers before disposing components, so
		/// the polling thread stops calling into this form. Every exception, including one from
		/// base.Dispose, is swallowed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            try
            {
                // Null when the parameterless constructor was used or the two-argument constructor
                // failed early.
                if (realtimeThread != null)
                {
                    realtimeThread.EnableUpdates = false;
                    // Removing a freshly created delegate works because delegates compare equal
                    // when their target and method match.
                    realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
                    realtimeThread.RealTimeThreadEvent    -= new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
                }
			
                // Components are disposed only when Dispose comes from code, not from a finalizer.
                if( disposing )
                {
                    if (components != null) 
                    {
                        components.Dispose();
                    }
                }
                base.Dispose( disposing );
            }
            catch (Exception)
            {
            }
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer-generated layout. Several names matter to the code above: shelf2 to shelf22 are
		/// found by name, and this method wires the click handlers for ShuttleX, ShuttleY, Z,
		/// elevTempSetBox, ledPanelDetail, dumpValve and PlateLatch, plus the form's Load,
		/// Activated and Deactivate events.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SOSchematicForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.ShuttleX = new Talrelor.DALLENOR.ConsoleLabel();
			this.ShuttleY = new Talrelor.DALLENOR.ConsoleLabel();
			this.Z = new Talrelor.DALLENOR.ConsoleLabel();
			this.ledXAway = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.ledZAway = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.ledXHome = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.ledZHome = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.ledYHome = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.ledYAway = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.label1 = new Talrelor.DALLENOR.ConsoleLabel();
			this.label2 = new Talrelor.DALLENOR.ConsoleLabel();
			this.label3 = new Talrelor.DALLENOR.ConsoleLabel();
			this.elevTempBox = new Talrelor.DALLENOR.ConsoleLabel();
			this.elevTempSetBox = new Talrelor.DALLENOR.ConsoleLabel();
			this.doorOpenState = new System.Windows.Forms.PictureBox();
			this.plateOverTravel = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new Talrelor.DALLENOR.ConsoleGroupBox();
			this.plateLatchTimeHome = new Talrelor.DALLENOR.ConsoleLabel();
			this.plateLatchTimeAway = new Talrelor.DALLENOR.ConsoleLabel();
			this.plateLatchLabel = new Talrelor.DALLENOR.ConsoleLabel();
			this.yTransferTimeHome = new Talrelor.DALLENOR.ConsoleLabel();
			this.yTransferTimeAway = new Talrelor.DALLENOR.ConsoleLabel();
			this.xTransferTimeHome = new Talrelor.DALLENOR.ConsoleLabel();
			this.label9 = new Talrelor.DALLENOR.ConsoleLabel();
			this.label8 = new Talrelor.DALLENOR.ConsoleLabel();
			this.label7 = new Talrelor.DALLENOR.ConsoleLabel();
			this.label6 = new Talrelor.DALLENOR.ConsoleLabel();
			this.xTransferTimeAway = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel4 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel3 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel2 = new Talrelor.DALLENOR.ConsoleLabel();
			this.consoleLabel1 = new Talrelor.DALLENOR.ConsoleLabel();
			this.heaterCoolerPower = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf22 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf3 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf4 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf5 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf6 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf7 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf8 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf9 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf10 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf11 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf12 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf13 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf14 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf15 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf16 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf17 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf18 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf19 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf20 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf21 = new Talrelor.DALLENOR.ConsoleLabel();
			this.shelf2 = new Talrelor.DALLENOR.ConsoleLabel();
			this.ledPanel = new Talrelor.DALLENOR.ConsolePanel();
			this.lampState = new Talrelor.DALLENOR.ConsoleLabel();
			this.power = new Talrelor.DALLENOR.ConsoleLabel();
			this.powerLed = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.statusLed = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			this.powerSupplyState = new System.Windows.Forms.PictureBox();
			this.ledPanelDetail = new System.Windows.Forms.PictureBox();
			this.plateSensorImg = new System.Windows.Forms.PictureBox();
			this.shelfSensorImg = new System.Windows.Forms.PictureBox();
			this.schematicPicture = new System.Windows.Forms.PictureBox();
			this.dumpValve = new Talrelor.DALLENOR.ConsoleLabel();
			this.leakRateBox = new Talrelor.DALLENOR.ConsoleLabel();
			this.pressureBox = new Talrelor.DALLENOR.ConsoleLabel();
			this.labelDumpValve = new Talrelor.DALLENOR.ConsoleLabel();
			this.labelLeakRate = new Talrelor.DALLENOR.ConsoleLabel();
			this.pressurePicture = new System.Windows.Forms.PictureBox();
			this.labelPneumatics = new Talrelor.DALLENOR.ConsoleLabel();
			this.ThermometerImage = new System.Windows.Forms.PictureBox();
			this.PlateLatch = new Talrelor.DALLENOR.ConsoleLabel();
			this.LEDPlateLatchDown = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.LEDPlateLatchUp = new Talrelor.DALLENOR.ConsoleStatusLED();
			this.consoleLabel5 = new Talrelor.DALLENOR.ConsoleLabel();
			this.statusToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.labelLeakRateExceeded = new Talrelor.DALLENOR.ConsoleLabel();
			((System.ComponentModel.ISupportInitialize)(this.ShuttleX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ShuttleY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Z)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledXAway)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledZAway)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledXHome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledZHome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledYHome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledYAway)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elevTempBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.elevTempSetBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doorOpenState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.plateOverTravel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.plateLatchTimeHome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.plateLatchTimeAway)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.plateLatchLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.yTransferTimeHome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.yTransferTimeAway)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xTransferTimeHome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xTransferTimeAway)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.heaterCoolerPower)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPanel)).BeginInit();
			this.ledPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lampState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.power)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.powerLed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.powerSupplyState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPanelDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.plateSensorImg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.shelfSensorImg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.schematicPicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dumpValve)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leakRateBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelDumpValve)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelLeakRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressurePicture)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPneumatics)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ThermometerImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PlateLatch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LEDPlateLatchDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LEDPlateLatchUp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelLeakRateExceeded)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			// 
			// ShuttleX
			// 
			this.ShuttleX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.ShuttleX.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.ShuttleX.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnly;
			this.ShuttleX.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ShuttleX.DecimalPlaces = -1;
			this.ShuttleX.Exclusive = false;
			this.ShuttleX.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.ShuttleX.ForeColor = System.Drawing.Color.Blue;
			this.ShuttleX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.ShuttleX, "ShuttleX");
			this.ShuttleX.Name = "ShuttleX";
			this.ShuttleX.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.ShuttleX.Offline = false;
			this.ShuttleX.TabIndex = 161;
			this.ShuttleX.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.ShuttleX.WordWrap = false;
			this.ShuttleX.Click += new System.EventHandler(this.ShuttleX_Click);
			// 
			// ShuttleY
			// 
			this.ShuttleY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.ShuttleY.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.ShuttleY.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnly;
			this.ShuttleY.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ShuttleY.DecimalPlaces = -1;
			this.ShuttleY.Exclusive = false;
			this.ShuttleY.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.ShuttleY.ForeColor = System.Drawing.Color.Blue;
			this.ShuttleY.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.ShuttleY, "ShuttleY");
			this.ShuttleY.Name = "ShuttleY";
			this.ShuttleY.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.ShuttleY.Offline = false;
			this.ShuttleY.TabIndex = 162;
			this.ShuttleY.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.ShuttleY.WordWrap = false;
			this.ShuttleY.Click += new System.EventHandler(this.ShuttleY_Click);
			// 
			// Z
			// 
			this.Z.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.Z.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.Z.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnly;
			this.Z.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Z.DecimalPlaces = -1;
			this.Z.Exclusive = false;
			this.Z.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.Z.ForeColor = System.Drawing.Color.Blue;
			this.Z.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.Z, "Z");
			this.Z.Name = "Z";
			this.Z.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.Z.Offline = false;
			this.Z.TabIndex = 163;
			this.Z.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Z.WordWrap = false;
			this.Z.Click += new System.EventHandler(this.Z_Click);
			// 
			// ledXAway
			// 
			this.ledXAway.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
			resources.ApplyResources(this.ledXAway, "ledXAway");
			this.ledXAway.Mode = Talrelor.DALLENOR.LED.Mode.Off;
			this.ledXAway.Name = "ledXAway";
			this.ledXAway.TabIndex = 325;
			// 
			// ledZAway
			// 
			this.ledZAway.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			resources.ApplyResources(this.ledZAway, "ledZAway");
			this.ledZAway.Mode = Talrelor.DALLENOR.LED.Mode.Off;
			this.ledZAway.Name = "ledZAway";
			this.ledZAway.TabIndex = 326;
			// 
			// ledXHome
			// 
			this.ledXHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			resources.ApplyResources(this.ledXHome, "ledXHome");
			this.ledXHome.Mode = Talrelor.DALLENOR.LED.Mode.Off;
			this.ledXHome.Name = "ledXHome";
			this.ledXHome.TabIndex = 327;
			// 
			// ledZHome
			// 
			this.ledZHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			resources.ApplyResources(this.ledZHome, "ledZHome");
			this.ledZHome.Mode = Talrelor.DALLENOR.LED.Mode.Off;
			this.ledZHome.Name = "ledZHome";
			this.ledZHome.TabIndex = 328;
			// 
			// ledYHome
			// 
			this.ledYHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(202)))), ((int)(((byte)(222)))));
			resources.ApplyResources(this.ledYHome, "ledYHome");
			this.ledYHome.Mode = Talrelor.DALLENOR.LED.Mode.Off;
			this.ledYHome.Name = "ledYHome";
			this.ledYHome.TabIndex = 329;
			// 
			// ledYAway
			// 
			this.ledYAway.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(202)))), ((int)(((byte)(222)))));
			resources.ApplyResources(this.ledYAway, "ledYAway");
			this.ledYAway.Mode = Talrelor.DALLENOR.LED.Mode.Off;
			this.ledYAway.Name = "ledYAway";
			this.ledYAway.TabIndex = 330;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.label1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.label1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LabelBoldLarge;
			this.label1.DecimalPlaces = -1;
			this.label1.Exclusive = false;
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F);
			this.label1.ForeColor = System.Drawing.Color.Navy;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.label1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.label1.Offline = false;
			this.label1.TabIndex = 352;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label1.WordWrap = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.label2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.label2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LabelBoldLarge;
			this.label2.DecimalPlaces = -1;
			this.label2.Exclusive = false;
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F);
			this.label2.ForeColor = System.Drawing.Color.Navy;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.label2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.label2.Offline = false;
			this.label2.TabIndex = 353;
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.WordWrap = false;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(202)))), ((int)(((byte)(222)))));
			this.label3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.label3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.LabelBoldLarge;
			this.label3.DecimalPlaces = -1;
			this.label3.Exclusive = false;
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F);
			this.label3.ForeColor = System.Drawing.Color.Navy;
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.label3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.label3.Offline = false;
			this.label3.TabIndex = 354;
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.label3.WordWrap = false;
			// 
			// elevTempBox
			// 
			this.elevTempBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.elevTempBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.elevTempBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnlyLeftBorderBottomLightBorder;
			this.elevTempBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.elevTempBox.DecimalPlaces = -1;
			this.elevTempBox.Exclusive = false;
			this.elevTempBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.elevTempBox.ForeColor = System.Drawing.Color.Navy;
			this.elevTempBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.elevTempBox, "elevTempBox");
			this.elevTempBox.Name = "elevTempBox";
			this.elevTempBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.elevTempBox.Offline = false;
			this.elevTempBox.TabIndex = 356;
			this.elevTempBox.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.elevTempBox.WordWrap = false;
			// 
			// elevTempSetBox
			// 
			this.elevTempSetBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.elevTempSetBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.elevTempSetBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnly;
			this.elevTempSetBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.elevTempSetBox.DecimalPlaces = 1;
			this.elevTempSetBox.Exclusive = false;
			this.elevTempSetBox.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.elevTempSetBox.ForeColor = System.Drawing.Color.Blue;
			this.elevTempSetBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.elevTempSetBox, "elevTempSetBox");
			this.elevTempSetBox.Name = "elevTempSetBox";
			this.elevTempSetBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.elevTempSetBox.Offline = false;
			this.elevTempSetBox.TabIndex = 355;
			this.elevTempSetBox.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.elevTempSetBox.WordWrap = false;
			this.elevTempSetBox.Click += new System.EventHandler(this.elevTempSetBox_Click);
			// 
			// doorOpenState
			// 
			this.doorOpenState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.doorOpenState.Image = ((System.Drawing.Image)(resources.GetObject("doorOpenState.Image")));
			this.doorOpenState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.doorOpenState, "doorOpenState");
			this.doorOpenState.Name = "doorOpenState";
			this.doorOpenState.TabIndex = 358;
			this.doorOpenState.TabStop = false;
			this.statusToolTip.SetToolTip(this.doorOpenState, "Door Sensor");
			// 
			// plateOverTravel
			// 
			this.plateOverTravel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.plateOverTravel.Image = ((System.Drawing.Image)(resources.GetObject("plateOverTravel.Image")));
			this.plateOverTravel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.plateOverTravel, "plateOverTravel");
			this.plateOverTravel.Name = "plateOverTravel";
			this.plateOverTravel.TabIndex = 359;
			this.plateOverTravel.TabStop = false;
			this.statusToolTip.SetToolTip(this.plateOverTravel, "Over Travel Sensor");
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.groupBox1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Data;
			this.groupBox1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.GroupBoxLabel;
			this.groupBox1.Controls.Add(this.plateLatchTimeHome);
			this.groupBox1.Controls.Add(this.plateLatchTimeAway);
			this.groupBox1.Controls.Add(this.plateLatchLabel);
			this.groupBox1.Controls.Add(this.yTransferTimeHome);
			this.groupBox1.Controls.Add(this.yTransferTimeAway);
			this.groupBox1.Controls.Add(this.xTransferTimeHome);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.xTransferTimeAway);
			this.groupBox1.Exclusive = false;
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.groupBox1.ForeColor = System.Drawing.Color.SlateGray;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Offline = false;
			this.groupBox1.TabIndex = 360;
			this.groupBox1.TabStop = false;
			this.groupBox1.ToolTip = "";
			// 
			// plateLatchTimeHome
			// 
			this.plateLatchTimeHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.plateLatchTimeHome.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.plateLatchTimeHome.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnlyLeftBorderBottomLightBorder;
			this.plateLatchTimeHome.Cursor = System.Windows.Forms.Cursors.Default;
			this.plateLatchTimeHome.DecimalPlaces = 3;
			this.plateLatchTimeHome.Exclusive = false;
			this.plateLatchTimeHome.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.plateLatchTimeHome.ForeColor = System.Drawing.Color.Navy;
			this.plateLatchTimeHome.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.plateLatchTimeHome, "plateLatchTimeHome");
			this.plateLatchTimeHome.Name = "plateLatchTimeHome";
			this.plateLatchTimeHome.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.plateLatchTimeHome.Offline = false;
			this.plateLatchTimeHome.TabIndex = 370;
			this.plateLatchTimeHome.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.plateLatchTimeHome.Visible = false;
			this.plateLatchTimeHome.WordWrap = false;
			// 
			// plateLatchTimeAway
			// 
			this.plateLatchTimeAway.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.plateLatchTimeAway.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.plateLatchTimeAway.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnlyLeftBorderBottomLightBorder;
			this.plateLatchTimeAway.Cursor = System.Windows.Forms.Cursors.Default;
			this.plateLatchTimeAway.DecimalPlaces = 3;
			this.plateLatchTimeAway.Exclusive = false;
			this.plateLatchTimeAway.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.plateLatchTimeAway.ForeColor = System.Drawing.Color.Navy;
			this.plateLatchTimeAway.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.plateLatchTimeAway, "plateLatchTimeAway");
			this.plateLatchTimeAway.Name = "plateLatchTimeAway";
			this.plateLatchTimeAway.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.plateLatchTimeAway.Offline = false;
			this.plateLatchTimeAway.TabIndex = 369;
			this.plateLatchTimeAway.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.plateLatchTimeAway.Visible = false;
			this.plateLatchTimeAway.WordWrap = false;
			// 
			// plateLatchLabel
			// 
			this.plateLatchLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.plateLatchLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Data;
			this.plateLatchLabel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.GroupBoxLabel;
			this.plateLatchLabel.DecimalPlaces = -1;
			this.plateLatchLabel.Exclusive = false;
			this.plateLatchLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.plateLatchLabel.ForeColor = System.Drawing.Color.SlateGray;
			this.plateLatchLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.plateLatchLabel, "plateLatchLabel");
			this.plateLatchLabel.Name = "plateLatchLabel";
			this.plateLatchLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.plateLatchLabel.Offline = false;
			this.plateLatchLabel.TabIndex = 368;
			this.plateLatchLabel.Visible = false;
			this.plateLatchLabel.WordWrap = false;
			// 
			// yTransferTimeHome
			// 
			this.yTransferTimeHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.yTransferTimeHome.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.yTransferTimeHome.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnlyLeftBorderBottomLightBorder;
			this.yTransferTimeHome.Cursor = System.Windows.Forms.Cursors.Default;
			this.yTransferTimeHome.DecimalPlaces = 3;
			this.yTransferTimeHome.Exclusive = false;
			this.yTransferTimeHome.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.yTransferTimeHome.ForeColor = System.Drawing.Color.Navy;
			this.yTransferTimeHome.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.yTransferTimeHome, "yTransferTimeHome");
			this.yTransferTimeHome.Name = "yTransferTimeHome";
			this.yTransferTimeHome.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.yTransferTimeHome.Offline = false;
			this.yTransferTimeHome.TabIndex = 367;
			this.yTransferTimeHome.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.yTransferTimeHome.WordWrap = false;
			// 
			// yTransferTimeAway
			// 
			this.yTransferTimeAway.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.yTransferTimeAway.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.yTransferTimeAway.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnlyLeftBorderBottomLightBorder;
			this.yTransferTimeAway.Cursor = System.Windows.Forms.Cursors.Default;
			this.yTransferTimeAway.DecimalPlaces = 3;
			this.yTransferTimeAway.Exclusive = false;
			this.yTransferTimeAway.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.yTransferTimeAway.ForeColor = System.Drawing.Color.Navy;
			this.yTransferTimeAway.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.yTransferTimeAway, "yTransferTimeAway");
			this.yTransferTimeAway.Name = "yTransferTimeAway";
			this.yTransferTimeAway.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.yTransferTimeAway.Offline = false;
			this.yTransferTimeAway.TabIndex = 366;
			this.yTransferTimeAway.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.yTransferTimeAway.WordWrap = false;
			// 
			// xTransferTimeHome
			// 
			this.xTransferTimeHome.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.xTransferTimeHome.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.xTransferTimeHome.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnlyLeftBorderBottomLightBorder;
			this.xTransferTimeHome.Cursor = System.Windows.Forms.Cursors.Default;
			this.xTransferTimeHome.DecimalPlaces = 3;
			this.xTransferTimeHome.Exclusive = false;
			this.xTransferTimeHome.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.xTransferTimeHome.ForeColor = System.Drawing.Color.Navy;
			this.xTransferTimeHome.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.xTransferTimeHome, "xTransferTimeHome");
			this.xTransferTimeHome.Name = "xTransferTimeHome";
			this.xTransferTimeHome.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.xTransferTimeHome.Offline = false;
			this.xTransferTimeHome.TabIndex = 365;
			this.xTransferTimeHome.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.xTransferTimeHome.WordWrap = false;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.label9.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Data;
			this.label9.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.GroupBoxLabel;
			this.label9.DecimalPlaces = -1;
			this.label9.Exclusive = false;
			this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label9.ForeColor = System.Drawing.Color.SlateGray;
			this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			this.label9.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.label9.Offline = false;
			this.label9.TabIndex = 3;
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label9.WordWrap = false;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.label8.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Data;
			this.label8.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.GroupBoxLabel;
			this.label8.DecimalPlaces = -1;
			this.label8.Exclusive = false;
			this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label8.ForeColor = System.Drawing.Color.SlateGray;
			this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			this.label8.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.label8.Offline = false;
			this.label8.TabIndex = 2;
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label8.WordWrap = false;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.label7.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Data;
			this.label7.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.GroupBoxLabel;
			this.label7.DecimalPlaces = -1;
			this.label7.Exclusive = false;
			this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label7.ForeColor = System.Drawing.Color.SlateGray;
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			this.label7.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.label7.Offline = false;
			this.label7.TabIndex = 1;
			this.label7.WordWrap = false;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.label6.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Data;
			this.label6.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.GroupBoxLabel;
			this.label6.DecimalPlaces = -1;
			this.label6.Exclusive = false;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label6.ForeColor = System.Drawing.Color.SlateGray;
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.label6.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.label6.Offline = false;
			this.label6.TabIndex = 0;
			this.label6.WordWrap = false;
			// 
			// xTransferTimeAway
			// 
			this.xTransferTimeAway.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.xTransferTimeAway.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.xTransferTimeAway.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnlyLeftBorderBottomLightBorder;
			this.xTransferTimeAway.Cursor = System.Windows.Forms.Cursors.Default;
			this.xTransferTimeAway.DecimalPlaces = 3;
			this.xTransferTimeAway.Exclusive = false;
			this.xTransferTimeAway.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.xTransferTimeAway.ForeColor = System.Drawing.Color.Navy;
			this.xTransferTimeAway.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.xTransferTimeAway, "xTransferTimeAway");
			this.xTransferTimeAway.Name = "xTransferTimeAway";
			this.xTransferTimeAway.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.xTransferTimeAway.Offline = false;
			this.xTransferTimeAway.TabIndex = 364;
			this.xTransferTimeAway.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.xTransferTimeAway.WordWrap = false;
			// 
			// consoleLabel4
			// 
			this.consoleLabel4.BackColor = System.Drawing.Color.GreenYellow;
			this.consoleLabel4.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.None;
			this.consoleLabel4.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Label;
			this.consoleLabel4.DecimalPlaces = 2;
			this.consoleLabel4.Exclusive = false;
			this.consoleLabel4.Font = new System.Drawing.Font("Courier New", 12F);
			this.consoleLabel4.ForeColor = System.Drawing.Color.Red;
			this.consoleLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel4, "consoleLabel4");
			this.consoleLabel4.Name = "consoleLabel4";
			this.consoleLabel4.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.consoleLabel4.Offline = false;
			this.consoleLabel4.TabIndex = 7;
			this.consoleLabel4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.consoleLabel4.WordWrap = false;
			// 
			// consoleLabel3
			// 
			this.consoleLabel3.BackColor = System.Drawing.Color.GreenYellow;
			this.consoleLabel3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.None;
			this.consoleLabel3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Label;
			this.consoleLabel3.DecimalPlaces = 2;
			this.consoleLabel3.Exclusive = false;
			this.consoleLabel3.Font = new System.Drawing.Font("Courier New", 12F);
			this.consoleLabel3.ForeColor = System.Drawing.Color.Red;
			this.consoleLabel3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
			this.consoleLabel3.Name = "consoleLabel3";
			this.consoleLabel3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.consoleLabel3.Offline = false;
			this.consoleLabel3.TabIndex = 6;
			this.consoleLabel3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.consoleLabel3.WordWrap = false;
			// 
			// consoleLabel2
			// 
			this.consoleLabel2.BackColor = System.Drawing.Color.GreenYellow;
			this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.None;
			this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Label;
			this.consoleLabel2.DecimalPlaces = 2;
			this.consoleLabel2.Exclusive = false;
			this.consoleLabel2.Font = new System.Drawing.Font("Courier New", 12F);
			this.consoleLabel2.ForeColor = System.Drawing.Color.Red;
			this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
			this.consoleLabel2.Name = "consoleLabel2";
			this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.consoleLabel2.Offline = false;
			this.consoleLabel2.TabIndex = 5;
			this.consoleLabel2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.consoleLabel2.WordWrap = false;
			// 
			// consoleLabel1
			// 
			this.consoleLabel1.BackColor = System.Drawing.Color.GreenYellow;
			this.consoleLabel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.None;
			this.consoleLabel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Label;
			this.consoleLabel1.DecimalPlaces = 2;
			this.consoleLabel1.Exclusive = false;
			this.consoleLabel1.Font = new System.Drawing.Font("Courier New", 12F);
			this.consoleLabel1.ForeColor = System.Drawing.Color.Red;
			this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
			this.consoleLabel1.Name = "consoleLabel1";
			this.consoleLabel1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.consoleLabel1.Offline = false;
			this.consoleLabel1.TabIndex = 4;
			this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.consoleLabel1.WordWrap = false;
			// 
			// heaterCoolerPower
			// 
			this.heaterCoolerPower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.heaterCoolerPower.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.heaterCoolerPower.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnlyLeftBorderBottomLightBorder;
			this.heaterCoolerPower.Cursor = System.Windows.Forms.Cursors.Default;
			this.heaterCoolerPower.DecimalPlaces = -1;
			this.heaterCoolerPower.Exclusive = false;
			this.heaterCoolerPower.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.heaterCoolerPower.ForeColor = System.Drawing.Color.Navy;
			this.heaterCoolerPower.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.heaterCoolerPower, "heaterCoolerPower");
			this.heaterCoolerPower.Name = "heaterCoolerPower";
			this.heaterCoolerPower.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.heaterCoolerPower.Offline = false;
			this.heaterCoolerPower.TabIndex = 363;
			this.heaterCoolerPower.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.heaterCoolerPower.WordWrap = false;
			// 
			// shelf22
			// 
			this.shelf22.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf22.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf22.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf22.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf22.DecimalPlaces = -1;
			this.shelf22.Exclusive = false;
			this.shelf22.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf22.ForeColor = System.Drawing.Color.Navy;
			this.shelf22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf22, "shelf22");
			this.shelf22.Name = "shelf22";
			this.shelf22.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf22.Offline = false;
			this.shelf22.TabIndex = 364;
			this.shelf22.WordWrap = false;
			// 
			// shelf3
			// 
			this.shelf3.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf3.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf3.DecimalPlaces = -1;
			this.shelf3.Exclusive = false;
			this.shelf3.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf3.ForeColor = System.Drawing.Color.Navy;
			this.shelf3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf3, "shelf3");
			this.shelf3.Name = "shelf3";
			this.shelf3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf3.Offline = false;
			this.shelf3.TabIndex = 365;
			this.shelf3.WordWrap = false;
			// 
			// shelf4
			// 
			this.shelf4.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf4.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf4.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf4.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf4.DecimalPlaces = -1;
			this.shelf4.Exclusive = false;
			this.shelf4.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf4.ForeColor = System.Drawing.Color.Navy;
			this.shelf4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf4, "shelf4");
			this.shelf4.Name = "shelf4";
			this.shelf4.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf4.Offline = false;
			this.shelf4.TabIndex = 366;
			this.shelf4.WordWrap = false;
			// 
			// shelf5
			// 
			this.shelf5.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf5.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf5.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf5.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf5.DecimalPlaces = -1;
			this.shelf5.Exclusive = false;
			this.shelf5.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf5.ForeColor = System.Drawing.Color.Navy;
			this.shelf5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf5, "shelf5");
			this.shelf5.Name = "shelf5";
			this.shelf5.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf5.Offline = false;
			this.shelf5.TabIndex = 367;
			this.shelf5.WordWrap = false;
			// 
			// shelf6
			// 
			this.shelf6.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf6.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf6.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf6.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf6.DecimalPlaces = -1;
			this.shelf6.Exclusive = false;
			this.shelf6.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf6.ForeColor = System.Drawing.Color.Navy;
			this.shelf6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf6, "shelf6");
			this.shelf6.Name = "shelf6";
			this.shelf6.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf6.Offline = false;
			this.shelf6.TabIndex = 368;
			this.shelf6.WordWrap = false;
			// 
			// shelf7
			// 
			this.shelf7.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf7.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf7.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf7.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf7.DecimalPlaces = -1;
			this.shelf7.Exclusive = false;
			this.shelf7.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf7.ForeColor = System.Drawing.Color.Navy;
			this.shelf7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf7, "shelf7");
			this.shelf7.Name = "shelf7";
			this.shelf7.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf7.Offline = false;
			this.shelf7.TabIndex = 369;
			this.shelf7.WordWrap = false;
			// 
			// shelf8
			// 
			this.shelf8.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf8.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf8.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf8.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf8.DecimalPlaces = -1;
			this.shelf8.Exclusive = false;
			this.shelf8.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf8.ForeColor = System.Drawing.Color.Navy;
			this.shelf8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf8, "shelf8");
			this.shelf8.Name = "shelf8";
			this.shelf8.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf8.Offline = false;
			this.shelf8.TabIndex = 370;
			this.shelf8.WordWrap = false;
			// 
			// shelf9
			// 
			this.shelf9.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf9.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf9.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf9.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf9.DecimalPlaces = -1;
			this.shelf9.Exclusive = false;
			this.shelf9.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf9.ForeColor = System.Drawing.Color.Navy;
			this.shelf9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf9, "shelf9");
			this.shelf9.Name = "shelf9";
			this.shelf9.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf9.Offline = false;
			this.shelf9.TabIndex = 371;
			this.shelf9.WordWrap = false;
			// 
			// shelf10
			// 
			this.shelf10.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf10.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf10.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf10.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf10.DecimalPlaces = -1;
			this.shelf10.Exclusive = false;
			this.shelf10.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf10.ForeColor = System.Drawing.Color.Navy;
			this.shelf10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf10, "shelf10");
			this.shelf10.Name = "shelf10";
			this.shelf10.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf10.Offline = false;
			this.shelf10.TabIndex = 372;
			this.shelf10.WordWrap = false;
			// 
			// shelf11
			// 
			this.shelf11.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf11.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf11.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf11.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf11.DecimalPlaces = -1;
			this.shelf11.Exclusive = false;
			this.shelf11.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf11.ForeColor = System.Drawing.Color.Navy;
			this.shelf11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf11, "shelf11");
			this.shelf11.Name = "shelf11";
			this.shelf11.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf11.Offline = false;
			this.shelf11.TabIndex = 373;
			this.shelf11.WordWrap = false;
			// 
			// shelf12
			// 
			this.shelf12.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf12.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf12.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf12.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf12.DecimalPlaces = -1;
			this.shelf12.Exclusive = false;
			this.shelf12.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf12.ForeColor = System.Drawing.Color.Navy;
			this.shelf12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf12, "shelf12");
			this.shelf12.Name = "shelf12";
			this.shelf12.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf12.Offline = false;
			this.shelf12.TabIndex = 374;
			this.shelf12.WordWrap = false;
			// 
			// shelf13
			// 
			this.shelf13.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf13.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf13.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf13.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf13.DecimalPlaces = -1;
			this.shelf13.Exclusive = false;
			this.shelf13.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf13.ForeColor = System.Drawing.Color.Navy;
			this.shelf13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf13, "shelf13");
			this.shelf13.Name = "shelf13";
			this.shelf13.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf13.Offline = false;
			this.shelf13.TabIndex = 375;
			this.shelf13.WordWrap = false;
			// 
			// shelf14
			// 
			this.shelf14.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf14.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf14.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf14.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf14.DecimalPlaces = -1;
			this.shelf14.Exclusive = false;
			this.shelf14.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf14.ForeColor = System.Drawing.Color.Navy;
			this.shelf14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf14, "shelf14");
			this.shelf14.Name = "shelf14";
			this.shelf14.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf14.Offline = false;
			this.shelf14.TabIndex = 376;
			this.shelf14.WordWrap = false;
			// 
			// shelf15
			// 
			this.shelf15.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf15.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf15.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf15.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf15.DecimalPlaces = -1;
			this.shelf15.Exclusive = false;
			this.shelf15.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf15.ForeColor = System.Drawing.Color.Navy;
			this.shelf15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf15, "shelf15");
			this.shelf15.Name = "shelf15";
			this.shelf15.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf15.Offline = false;
			this.shelf15.TabIndex = 377;
			this.shelf15.WordWrap = false;
			// 
			// shelf16
			// 
			this.shelf16.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf16.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf16.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf16.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf16.DecimalPlaces = -1;
			this.shelf16.Exclusive = false;
			this.shelf16.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf16.ForeColor = System.Drawing.Color.Navy;
			this.shelf16.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf16, "shelf16");
			this.shelf16.Name = "shelf16";
			this.shelf16.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf16.Offline = false;
			this.shelf16.TabIndex = 378;
			this.shelf16.WordWrap = false;
			// 
			// shelf17
			// 
			this.shelf17.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf17.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf17.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf17.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf17.DecimalPlaces = -1;
			this.shelf17.Exclusive = false;
			this.shelf17.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf17.ForeColor = System.Drawing.Color.Navy;
			this.shelf17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf17, "shelf17");
			this.shelf17.Name = "shelf17";
			this.shelf17.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf17.Offline = false;
			this.shelf17.TabIndex = 379;
			this.shelf17.WordWrap = false;
			// 
			// shelf18
			// 
			this.shelf18.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf18.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf18.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf18.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf18.DecimalPlaces = -1;
			this.shelf18.Exclusive = false;
			this.shelf18.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf18.ForeColor = System.Drawing.Color.Navy;
			this.shelf18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf18, "shelf18");
			this.shelf18.Name = "shelf18";
			this.shelf18.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf18.Offline = false;
			this.shelf18.TabIndex = 380;
			this.shelf18.WordWrap = false;
			// 
			// shelf19
			// 
			this.shelf19.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf19.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf19.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf19.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf19.DecimalPlaces = -1;
			this.shelf19.Exclusive = false;
			this.shelf19.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf19.ForeColor = System.Drawing.Color.Navy;
			this.shelf19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf19, "shelf19");
			this.shelf19.Name = "shelf19";
			this.shelf19.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf19.Offline = false;
			this.shelf19.TabIndex = 381;
			this.shelf19.WordWrap = false;
			// 
			// shelf20
			// 
			this.shelf20.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf20.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf20.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf20.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf20.DecimalPlaces = -1;
			this.shelf20.Exclusive = false;
			this.shelf20.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf20.ForeColor = System.Drawing.Color.Navy;
			this.shelf20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf20, "shelf20");
			this.shelf20.Name = "shelf20";
			this.shelf20.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf20.Offline = false;
			this.shelf20.TabIndex = 382;
			this.shelf20.WordWrap = false;
			// 
			// shelf21
			// 
			this.shelf21.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf21.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf21.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf21.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf21.DecimalPlaces = -1;
			this.shelf21.Exclusive = false;
			this.shelf21.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf21.ForeColor = System.Drawing.Color.Navy;
			this.shelf21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf21, "shelf21");
			this.shelf21.Name = "shelf21";
			this.shelf21.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf21.Offline = false;
			this.shelf21.TabIndex = 383;
			this.shelf21.WordWrap = false;
			// 
			// shelf2
			// 
			this.shelf2.BackColor = System.Drawing.Color.LightSlateGray;
			this.shelf2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
			this.shelf2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.shelf2.Cursor = System.Windows.Forms.Cursors.Default;
			this.shelf2.DecimalPlaces = -1;
			this.shelf2.Exclusive = false;
			this.shelf2.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.shelf2.ForeColor = System.Drawing.Color.Navy;
			this.shelf2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelf2, "shelf2");
			this.shelf2.Name = "shelf2";
			this.shelf2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.shelf2.Offline = false;
			this.shelf2.TabIndex = 384;
			this.shelf2.WordWrap = false;
			// 
			// ledPanel
			// 
			this.ledPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
			this.ledPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.ledPanel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Data;
			this.ledPanel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Label;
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
			this.ledPanel.TabIndex = 385;
			// 
			// lampState
			// 
			this.lampState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.lampState.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Data;
			this.lampState.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.lampState.DecimalPlaces = -1;
			this.lampState.Exclusive = false;
			this.lampState.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.lampState.ForeColor = System.Drawing.Color.Navy;
			this.lampState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.lampState, "lampState");
			this.lampState.Name = "lampState";
			this.lampState.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.lampState.Offline = false;
			this.lampState.TabIndex = 67;
			this.lampState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lampState.WordWrap = false;
			// 
			// power
			// 
			this.power.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.power.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Data;
			this.power.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.DataHeader;
			this.power.DecimalPlaces = -1;
			this.power.Exclusive = false;
			this.power.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.power.ForeColor = System.Drawing.Color.Navy;
			this.power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.power, "power");
			this.power.Name = "power";
			this.power.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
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
			// powerSupplyState
			// 
			this.powerSupplyState.Image = ((System.Drawing.Image)(resources.GetObject("powerSupplyState.Image")));
			this.powerSupplyState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.powerSupplyState, "powerSupplyState");
			this.powerSupplyState.Name = "powerSupplyState";
			this.powerSupplyState.TabIndex = 387;
			this.powerSupplyState.TabStop = false;
			this.statusToolTip.SetToolTip(this.powerSupplyState, "Power Supply");
			this.powerSupplyState.Visible = false;
			// 
			// ledPanelDetail
			// 
			this.ledPanelDetail.BackColor = System.Drawing.Color.Transparent;
			this.ledPanelDetail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ledPanelDetail.Image = ((System.Drawing.Image)(resources.GetObject("ledPanelDetail.Image")));
			this.ledPanelDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.ledPanelDetail, "ledPanelDetail");
			this.ledPanelDetail.Name = "ledPanelDetail";
			this.ledPanelDetail.TabIndex = 386;
			this.ledPanelDetail.TabStop = false;
			this.ledPanelDetail.Visible = false;
			this.ledPanelDetail.Click += new System.EventHandler(this.ledPanelDetail_Click);
			// 
			// plateSensorImg
			// 
			this.plateSensorImg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.plateSensorImg.Image = CoreSampleOrganizer.PlateSensorInactive;
			this.plateSensorImg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.plateSensorImg, "plateSensorImg");
			this.plateSensorImg.Name = "plateSensorImg";
			this.plateSensorImg.TabIndex = 394;
			this.plateSensorImg.TabStop = false;
			this.statusToolTip.SetToolTip(this.plateSensorImg, "Plate Sensor");
			this.plateSensorImg.Visible = false;
			// 
			// shelfSensorImg
			// 
			this.shelfSensorImg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.shelfSensorImg.Image = CoreSampleOrganizer.ShelfSensorInactive;
			this.shelfSensorImg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.shelfSensorImg, "shelfSensorImg");
			this.shelfSensorImg.Name = "shelfSensorImg";
			this.shelfSensorImg.TabIndex = 395;
			this.shelfSensorImg.TabStop = false;
			this.statusToolTip.SetToolTip(this.shelfSensorImg, "Shelf Sensor");
			this.shelfSensorImg.Visible = false;
			// 
			// schematicPicture
			// 
			this.schematicPicture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.schematicPicture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.schematicPicture.Image = CoreSampleOrganizer.VistaElevatorSchematic;
			this.schematicPicture.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            resources.ApplyResources(this.schematicPicture, "schematicPicture");
            this.schematicPicture.Name = "schematicPicture";
			this.schematicPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.schematicPicture.TabIndex = 1;
			this.schematicPicture.TabStop = false;
			// 
			// dumpValve
			// 
			this.dumpValve.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.dumpValve.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.dumpValve.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnly;
			this.dumpValve.Cursor = System.Windows.Forms.Cursors.Hand;
			this.dumpValve.DecimalPlaces = -1;
			this.dumpValve.Exclusive = false;
			this.dumpValve.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.dumpValve.ForeColor = System.Drawing.Color.Blue;
			this.dumpValve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.dumpValve, "dumpValve");
			this.dumpValve.Name = "dumpValve";
			this.dumpValve.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.dumpValve.Offline = false;
			this.dumpValve.TabIndex = 402;
			this.dumpValve.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.dumpValve.Visible = false;
			this.dumpValve.WordWrap = false;
			this.dumpValve.Click += new System.EventHandler(this.dumpValve_Click);
			// 
			// leakRateBox
			// 
			this.leakRateBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.leakRateBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.leakRateBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnlyLeftBorderBottomLightBorder;
			this.leakRateBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.leakRateBox.DecimalPlaces = 1;
			this.leakRateBox.Exclusive = false;
			this.leakRateBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.leakRateBox.ForeColor = System.Drawing.Color.Navy;
			this.leakRateBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.leakRateBox, "leakRateBox");
			this.leakRateBox.Name = "leakRateBox";
			this.leakRateBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.leakRateBox.Offline = false;
			this.leakRateBox.TabIndex = 400;
			this.leakRateBox.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.leakRateBox.Visible = false;
			this.leakRateBox.WordWrap = false;
			// 
			// pressureBox
			// 
			this.pressureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.pressureBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.pressureBox.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnlyLeftBorderBottomLightBorder;
			this.pressureBox.DecimalPlaces = -1;
			this.pressureBox.Exclusive = false;
			this.pressureBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.pressureBox.ForeColor = System.Drawing.Color.Navy;
			this.pressureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pressureBox, "pressureBox");
			this.pressureBox.Name = "pressureBox";
			this.pressureBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.pressureBox.Offline = false;
			this.pressureBox.TabIndex = 398;
			this.pressureBox.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.pressureBox.WordWrap = false;
			// 
			// labelDumpValve
			// 
			this.labelDumpValve.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.labelDumpValve.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Data;
			this.labelDumpValve.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.GroupBoxLabel;
			this.labelDumpValve.DecimalPlaces = -1;
			this.labelDumpValve.Exclusive = false;
			this.labelDumpValve.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelDumpValve.ForeColor = System.Drawing.Color.SlateGray;
			this.labelDumpValve.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.labelDumpValve, "labelDumpValve");
			this.labelDumpValve.Name = "labelDumpValve";
			this.labelDumpValve.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.labelDumpValve.Offline = false;
			this.labelDumpValve.TabIndex = 401;
			this.labelDumpValve.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelDumpValve.Visible = false;
			this.labelDumpValve.WordWrap = false;
			// 
			// labelLeakRate
			// 
			this.labelLeakRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.labelLeakRate.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Data;
			this.labelLeakRate.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.GroupBoxLabel;
			this.labelLeakRate.DecimalPlaces = -1;
			this.labelLeakRate.Exclusive = false;
			this.labelLeakRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelLeakRate.ForeColor = System.Drawing.Color.SlateGray;
			this.labelLeakRate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.labelLeakRate, "labelLeakRate");
			this.labelLeakRate.Name = "labelLeakRate";
			this.labelLeakRate.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.labelLeakRate.Offline = false;
			this.labelLeakRate.TabIndex = 399;
			this.labelLeakRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelLeakRate.Visible = false;
			this.labelLeakRate.WordWrap = false;
			// 
			// pressurePicture
			// 
			this.pressurePicture.Image = CoreSampleOrganizer.PressureGuage;
			resources.ApplyResources(this.pressurePicture, "pressurePicture");
			this.pressurePicture.Name = "pressurePicture";
			this.pressurePicture.TabIndex = 404;
			this.pressurePicture.TabStop = false;
			// 
			// labelPneumatics
			// 
			this.labelPneumatics.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.labelPneumatics.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Data;
			this.labelPneumatics.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.GroupBoxLabel;
			this.labelPneumatics.DecimalPlaces = -1;
			this.labelPneumatics.Exclusive = false;
			this.labelPneumatics.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelPneumatics.ForeColor = System.Drawing.Color.SlateGray;
			this.labelPneumatics.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.labelPneumatics, "labelPneumatics");
			this.labelPneumatics.Name = "labelPneumatics";
			this.labelPneumatics.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.labelPneumatics.Offline = false;
			this.labelPneumatics.TabIndex = 405;
			this.labelPneumatics.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelPneumatics.WordWrap = false;
			// 
			// ThermometerImage
			// 
			this.ThermometerImage.Image = CoreSampleOrganizer.Thermometer;
			resources.ApplyResources(this.ThermometerImage, "ThermometerImage");
			this.ThermometerImage.Name = "ThermometerImage";
			this.ThermometerImage.TabIndex = 406;
			this.ThermometerImage.TabStop = false;
			// 
			// PlateLatch
			// 
			this.PlateLatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(255)))), ((int)(((byte)(240)))));
			this.PlateLatch.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.DataFieldVerticalSmall;
			this.PlateLatch.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.TextFieldReadOnly;
			this.PlateLatch.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PlateLatch.DecimalPlaces = -1;
			this.PlateLatch.Exclusive = false;
			this.PlateLatch.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.PlateLatch.ForeColor = System.Drawing.Color.Blue;
			this.PlateLatch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.PlateLatch, "PlateLatch");
			this.PlateLatch.Name = "PlateLatch";
			this.PlateLatch.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.PlateLatch.Offline = false;
			this.PlateLatch.TabIndex = 409;
			this.PlateLatch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.PlateLatch.Visible = false;
			this.PlateLatch.WordWrap = false;
			this.PlateLatch.Click += new System.EventHandler(this.PlateLatch_Click);
			// 
			// LEDPlateLatchDown
			// 
			this.LEDPlateLatchDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
			resources.ApplyResources(this.LEDPlateLatchDown, "LEDPlateLatchDown");
			this.LEDPlateLatchDown.Mode = Talrelor.DALLENOR.LED.Mode.Off;
			this.LEDPlateLatchDown.Name = "LEDPlateLatchDown";
			this.LEDPlateLatchDown.TabIndex = 408;
			this.LEDPlateLatchDown.Visible = false;
			// 
			// LEDPlateLatchUp
			// 
			this.LEDPlateLatchUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
			resources.ApplyResources(this.LEDPlateLatchUp, "LEDPlateLatchUp");
			this.LEDPlateLatchUp.Mode = Talrelor.DALLENOR.LED.Mode.Off;
			this.LEDPlateLatchUp.Name = "LEDPlateLatchUp";
			this.LEDPlateLatchUp.TabIndex = 407;
			this.LEDPlateLatchUp.Visible = false;
			// 
			// consoleLabel5
			// 
			this.consoleLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.consoleLabel5.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Data;
			this.consoleLabel5.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.GroupBoxLabel;
			this.consoleLabel5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.consoleLabel5.DecimalPlaces = -1;
			this.consoleLabel5.Exclusive = false;
			this.consoleLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.consoleLabel5.ForeColor = System.Drawing.Color.SlateGray;
			this.consoleLabel5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel5, "consoleLabel5");
			this.consoleLabel5.Name = "consoleLabel5";
			this.consoleLabel5.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.consoleLabel5.Offline = false;
			this.consoleLabel5.TabIndex = 410;
			this.consoleLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.consoleLabel5.WordWrap = false;
			// 
			// labelLeakRateExceeded
			// 
			this.labelLeakRateExceeded.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.labelLeakRateExceeded.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Data;
			this.labelLeakRateExceeded.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.GroupBoxLabel;
			this.labelLeakRateExceeded.DecimalPlaces = -1;
			this.labelLeakRateExceeded.Exclusive = false;
			this.labelLeakRateExceeded.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelLeakRateExceeded.ForeColor = System.Drawing.Color.SlateGray;
			this.labelLeakRateExceeded.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.labelLeakRateExceeded, "labelLeakRateExceeded");
			this.labelLeakRateExceeded.Name = "labelLeakRateExceeded";
			this.labelLeakRateExceeded.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Fixed2;
			this.labelLeakRateExceeded.Offline = false;
			this.labelLeakRateExceeded.TabIndex = 411;
			this.labelLeakRateExceeded.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelLeakRateExceeded.Visible = false;
			this.labelLeakRateExceeded.WordWrap = false;
			// 
			// SOSchematicForm
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.ControlBox = false;
			this.Controls.Add(this.consoleLabel5);
			this.Controls.Add(this.PlateLatch);
			this.Controls.Add(this.LEDPlateLatchDown);
			this.Controls.Add(this.LEDPlateLatchUp);
			this.Controls.Add(this.ThermometerImage);
			this.Controls.Add(this.labelPneumatics);
			this.Controls.Add(this.dumpValve);
			this.Controls.Add(this.leakRateBox);
			this.Controls.Add(this.pressureBox);
			this.Controls.Add(this.labelDumpValve);
			this.Controls.Add(this.labelLeakRate);
			this.Controls.Add(this.pressurePicture);
			this.Controls.Add(this.shelfSensorImg);
			this.Controls.Add(this.plateSensorImg);
			this.Controls.Add(this.powerSupplyState);
			this.Controls.Add(this.ledPanelDetail);
			this.Controls.Add(this.ledPanel);
			this.Controls.Add(this.shelf2);
			this.Controls.Add(this.shelf21);
			this.Controls.Add(this.shelf20);
			this.Controls.Add(this.shelf19);
			this.Controls.Add(this.shelf18);
			this.Controls.Add(this.shelf17);
			this.Controls.Add(this.shelf16);
			this.Controls.Add(this.shelf15);
			this.Controls.Add(this.shelf14);
			this.Controls.Add(this.shelf13);
			this.Controls.Add(this.shelf12);
			this.Controls.Add(this.shelf11);
			this.Controls.Add(this.shelf10);
			this.Controls.Add(this.shelf9);
			this.Controls.Add(this.shelf8);
			this.Controls.Add(this.shelf7);
			this.Controls.Add(this.shelf6);
			this.Controls.Add(this.shelf5);
			this.Controls.Add(this.shelf4);
			this.Controls.Add(this.shelf3);
			this.Controls.Add(this.shelf22);
			this.Controls.Add(this.heaterCoolerPower);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.plateOverTravel);
			this.Controls.Add(this.doorOpenState);
			this.Controls.Add(this.elevTempBox);
			this.Controls.Add(this.elevTempSetBox);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ledYAway);
			this.Controls.Add(this.ledYHome);
			this.Controls.Add(this.ledZHome);
			this.Controls.Add(this.ledXHome);
			this.Controls.Add(this.ledZAway);
			this.Controls.Add(this.ledXAway);
			this.Controls.Add(this.Z);
			this.Controls.Add(this.ShuttleY);
			this.Controls.Add(this.ShuttleX);
			this.Controls.Add(this.schematicPicture);
			this.Controls.Add(this.labelLeakRateExceeded);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.Name = "SOSchematicForm";
			this.Tag = "Elevator";
			this.TransparencyKey = System.Drawing.Color.White;
			this.Deactivate += new System.EventHandler(this.SOSchematicForm_Deactivate);
			this.Load += new System.EventHandler(this.SOSchematicForm_Load);
			this.Activated += new System.EventHandler(this.SOSchematicForm_Activated);
			((System.ComponentModel.ISupportInitialize)(this.ShuttleX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ShuttleY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Z)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledXAway)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledZAway)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledXHome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledZHome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledYHome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledYAway)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elevTempBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.elevTempSetBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doorOpenState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.plateOverTravel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.plateLatchTimeHome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.plateLatchTimeAway)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.plateLatchLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.yTransferTimeHome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.yTransferTimeAway)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xTransferTimeHome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xTransferTimeAway)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.heaterCoolerPower)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelf2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPanel)).EndInit();
			this.ledPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lampState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.power)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.powerLed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.powerSupplyState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPanelDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.plateSensorImg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.shelfSensorImg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.schematicPicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dumpValve)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leakRateBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelDumpValve)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelLeakRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressurePicture)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelPneumatics)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ThermometerImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PlateLatch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LEDPlateLatchDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LEDPlateLatchUp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelLeakRateExceeded)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Form Event Handlers
		private void elevatorControlMenuItem_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Opens the log entry dialog without a preselected instrument, unlike
		/// maintainAddLog_Click.
		/// </summary>
		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			AddLogEntry al = new AddLogEntry();
			al.ShowDialog();
		}
		#endregion 
        #region control GUI embedded code

        /// <summary>
        /// Menu creation is delegated to the parent top form, so parent must be set first.
        /// </summary>
        public override Crownwood.DotNetMagic.Menus.MenuControl AddMenu(Form f)
        {
            return parent.AddMenu(f);
        }


        /// <summary>
        /// true asks the instrument to fetch the given plate from its shelf. false returns
        /// whichever plate is in the sample manager, so no number is passed.
        /// </summary>
        private void TransferPlate(int plateNumber, bool toAutosampler)
        {
            if (toAutosampler)
                iRemoteSM.GetSampleOrganizerPlate(plateNumber);
            else
                iRemoteSM.PutSampleOrganizerPlate();
        }

        /// <summary>
        /// Reads ElevPlateNumInAS1 from a fresh status fetch. Any value above 0 means a plate is in
        /// the sample manager: an error naming that plate is shown and true is returned (for
        /// example, 7 produces the message for plate 7). Callers stop when it returns true.
        /// </summary>
        private bool IsPlateInAutosampler()
        {
            // Fetches a fresh status instead of using autoRoot, so the check reflects the
            // instrument at the moment of the click. A null status returns true, which blocks the
            // command.
            string smStatus = iRemoteSM.AutosamplerStatusXml;
            if (smStatus == null)
                return true;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(smStatus);
            // A missing ElevPlateNumInAS1 element throws here, and the exception propagates to the
            // calling click handler.
            int plateNum = Convert.ToInt32(doc.DocumentElement["ElevPlateNumInAS1"].InnerText);//plate location

            if (plateNum > 0)
            {
                AcquityMessageBox.Show(2,
                    string.Format(Resources.GetString("SO_PleaseTransferPlate"), plateNum),
                    Resources.GetString("SO_Error"), MessageBoxButtons.OK,
                    AcquityMessageBox.MessageType.Error);
                return true;
            }
            return false;
        }


        /// <summary>
        /// Handles clicks on a position label, whose Tag holds its index k as a string. When
        /// shelfClickEnable[k] is set, it reads the plate number in the sample manager. If that is
        /// 0, it offers to fetch the plate shown on the label; if it equals the label text, it
        /// offers to put the plate back; any other number does nothing. For example, label "5" with
        /// 0 in the sample manager leads to TransferPlate(5, true).
        /// </summary>
        private void Shelf_Click(object sender, EventArgs e)
        {
            Label l = (Label)sender;
            // The Tag is the string index set in AddPositionLabels. For example, labels[4] carries
            // "4".
            int logicalIndex = Convert.ToInt32(l.Tag);
            // IsScanning already shows the error box, so this handler just returns.
            if (IsScanning())
                return;
            if (shelfClickEnable[logicalIndex])
            {
                // Fetched fresh for each click. A null status ends the click silently, without a
                // message.
                string smStatus = iRemoteSM.AutosamplerStatusXml;
                if (smStatus == null)
                    return;
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(smStatus);
                // ElevPlateNumInAS1 is the number of the plate in the sample manager, or 0 when
                // that position is empty.
                int plateNum = Convert.ToInt32(doc.DocumentElement["ElevPlateNumInAS1"].InnerText);//plate location
                if (plateNum == 0)
                {
                    if (AcquityMessageBox.Show(
                        string.Format(Resources.GetString("SO_TransferFromShelfToSM"), l.Text),
                        Resources.GetString("SO_TransferToSampleManager"), MessageBoxButtons.YesNo,
                        AcquityMessageBox.MessageType.Question) == DialogResult.Yes)
                        TransferPlate(Convert.ToInt32(l.Text), true);
                }
                else
                    if (plateNum == Convert.ToInt32(l.Text))
                    {
                        if (AcquityMessageBox.Show(
                            string.Format(Resources.GetString("SO_TransferFromSMToShelf"), l.Text),
                            Resources.GetString("SO_TransferToShelf"), MessageBoxButtons.YesNo,
                            AcquityMessageBox.MessageType.Question) == DialogResult.Yes)
                            TransferPlate(Convert.ToInt32(l.Text), false);
                    }
            }
        }


        /// <summary>
        /// Turns a plate rectangle click into a label click. The digits after "shelf" in the
        /// control name give the shelf number, and subtracting 2 gives the index: shelf7 gives 5
        /// and forwards labels[5], whose Tag is also 5.
        /// </summary>
        private void ShelfRectangle_Click(object sender, EventArgs e)
        {
            //The logical index is computed from the shelf number embedded in the control name, not the text.
            Label l = (Label)sender;
            // "shelf" has five characters, so Substring(5) leaves the number. "shelf22" gives "22"
            // and index 20.
            string numstr = l.Name.Substring(5);
            int logicalIndex = Convert.ToInt32(numstr)-2;
            // Checked here as well as in Shelf_Click, so clicks on disabled rectangles never reach
            // the transfer logic.
            if (shelfClickEnable[logicalIndex])
                Shelf_Click(labels[logicalIndex], e);
        }

        /// <summary>
        /// Moves the X axis toward one of two sensors once the scan and plate checks pass. The
        /// second option (Setting 1) selects the SampleManager sensor; anything else selects the
        /// SampleOrganizer sensor.
        /// </summary>
        private void ShuttleX_Click(object sender, System.EventArgs e)
        {
            if (IsScanning())
                return;
            if (IsPlateInAutosampler()) return;
            // The help topic path is passed to the dialog for its help button.
            RadioParameterForm rpf = new RadioParameterForm(SampleOrganizerTopForm.HelpFile, "Troubleshooting_the_Sample_Manager_and_Organizer/sample_organizer_troubleshooting.htm");
            rpf.Text = Resources.GetString("SO_ShuttleXMotor");
            rpf.Prompt = Resources.GetString("SO_MoveXMotor_Prompt");
            rpf.Option1 = Resources.GetString("SO_ToSampleOrganizerSensor");
            rpf.Option2 = Resources.GetString("SO_ToSampleManagerSensor");
            // The dialog opens with the first option selected.
            rpf.Setting = 0;
            if (rpf.ShowDialog() == DialogResult.OK)
            {
                Talrelor.DALLENOR.Remote.SampleOrganizerSensor sensor;
                if (rpf.Setting == 1)
                    sensor = Talrelor.DALLENOR.Remote.SampleOrganizerSensor.Away;
                else
                    sensor = Talrelor.DALLENOR.Remote.SampleOrganizerSensor.Home;
                // LO_ATS is the axis this handler uses for the X shuttle.
                iRemoteSM.MoveSampleOrganizerAxis(Talrelor.DALLENOR.Remote.SampleOrganizerAxis.LO_ATS, sensor);
            }
        }

        /// <summary>
        /// Same pattern for Y: Setting 0 moves to the Front sensor, otherwise to the Rear sensor.
        /// </summary>
        private void ShuttleY_Click(object sender, System.EventArgs e)
        {
            if (IsScanning())
                return;
            if (IsPlateInAutosampler()) return;
            // Same dialog and help topic as the X handler, with front and rear options.
            RadioParameterForm rpf = new RadioParameterForm(SampleOrganizerTopForm.HelpFile, "Troubleshooting_the_Sample_Manager_and_Organizer/sample_organizer_troubleshooting.htm");
            rpf.Text = Resources.GetString("SO_ShuttleYMotor");
            rpf.Prompt = Resources.GetString("SO_MoveYMotor_Prompt");
            rpf.Option1 = Resources.GetString("SO_ToFrontSensor");
            rpf.Option2 = Resources.GetString("SO_ToRearSensor");
            rpf.Setting = 0;
            if (rpf.ShowDialog() == DialogResult.OK)
            {
                Talrelor.DALLENOR.Remote.SampleOrganizerSensor sensor;
                if (rpf.Setting == 0)
                    sensor = Talrelor.DALLENOR.Remote.SampleOrganizerSensor.Home;
                else
                    sensor = Talrelor.DALLENOR.Remote.SampleOrganizerSensor.Away;
                // ETS is the Y axis. Its ETSHomeSensor is the flag Z_Click waits on.
                iRemoteSM.MoveSampleOrganizerAxis(Talrelor.DALLENOR.Remote.SampleOrganizerAxis.ETS, sensor);
            }
        }

        /// <summary>
        /// Z moves need Y at home. The handler polls ETSHomeSensor up to five times, sleeping one
        /// second on the UI thread between tries (a null status skips the sleep). If Y never
        /// reports home, it refuses the move; otherwise SOZForm picks the target from
        /// shelfAssignments.
        /// </summary>
        private void Z_Click(object sender, System.EventArgs e)
        {
            if (IsScanning())
                return;
            if (IsPlateInAutosampler()) return;
            // Cleared so that only a fresh reading in the loop below can allow the move, not a
            // value left from the last status tick.
            yIsHome = false;
            int counter = 0;
            // The wait cursor covers the polling, which blocks the UI thread.
            Cursor.Current = Cursors.WaitCursor;
            // The post-increment allows passes with counter 0 to 4, so at most five fetches. If
            // all five read false, each is followed by a sleep, about five seconds in all.
            while (counter++ < 5 && !yIsHome)
            {
                string smStatus = iRemoteSM.AutosamplerStatusXml;
                if (smStatus != null)
                {
                    XmlDocument autoStatus = new XmlDocument();
                    autoStatus.LoadXml(smStatus);
                    XmlNode smRoot = autoStatus.DocumentElement;
                    // Only the exact text "true" counts as home.
                    yIsHome = (smRoot["ETSHomeSensor"].InnerText == "true");
                    if (!yIsHome)
                        Thread.Sleep(1000);     // Wait a bit and try again
                }
            }
            Cursor.Current = Cursors.Default;

            if (!yIsHome)
            {
                AcquityMessageBox.Show(Resources.GetString("SO_CannotMoveZUnlessYIsHome"),
                    Resources.GetString("SO_Error"), MessageBoxButtons.OK,
                    AcquityMessageBox.MessageType.Error);
                return;
            }

            // The dialog receives shelfAssignments, the shelf number shown at each position with 0
            // for hidden ones, as its list of reachable shelves.
            SOZForm rpf = new SOZForm(shelfAssignments, SampleOrganizerTopForm.HelpFile, "Troubleshooting_the_Sample_Manager_and_Organizer/sample_organizer_troubleshooting.htm");
            rpf.Text = Resources.GetString("SO_ZMotor");
            rpf.Prompt = Resources.GetString("SO_MoveZMotor_Prompt");
            // Top is preselected.
            rpf.Setting = SOZForm.Destination.Top;

            if (rpf.ShowDialog() == DialogResult.OK)
            {
                switch (rpf.Setting)
                {
                    case SOZForm.Destination.Top:
                        // Top and Bottom drive to the Home and Away sensors with distance 0;
                        // OffSensor moves 10.0 with no sensor.
                        iRemoteSM.MoveSampleOrganizerZAxis(Talrelor.DALLENOR.Remote.SampleOrganizerSensor.Home, 0.0f);
                        break;

                    case SOZForm.Destination.Bottom:
                        iRemoteSM.MoveSampleOrganizerZAxis(Talrelor.DALLENOR.Remote.SampleOrganizerSensor.Away, 0.0f);
                        break;

                    case SOZForm.Destination.OffSensor:
                        iRemoteSM.MoveSampleOrganizerZAxis(Talrelor.DALLENOR.Remote.SampleOrganizerSensor.Off, 10.0f);
                        break;

                    case SOZForm.Destination.Shelf:
                        // Shelf moves look up the shelf by its displayed reference. Number 5 finds
                        // the shelfData entry whose m_reference is "5" and moves Z to that entry's
                        // ShelfDistance. Numbers outside 2 to 22, or with no match, send nothing.
                        int num = rpf.SelectedShelf;
                        if (num >= 2 && num <= 22)
                        {
                            float shelfLocation = 0;
                            // Maps the chosen shelf number to its shelfData slot through
                            // m_reference. For example, 5 finds the slot that RevealConfiguration
                            // labeled "5".
                            int index = ToPlateIndex(Convert.ToString(num));
                            if (index >= 0)
                            {
                                // m_location holds the ShelfDistance value parsed from the plate
                                // configuration.
                                shelfLocation = shelfData[index].m_location;
                                iRemoteSM.MoveSampleOrganizerZAxis(Talrelor.DALLENOR.Remote.SampleOrganizerSensor.Off,
                                    shelfLocation);
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// The second option (Setting 1) passes true to SOSetPlateLatch; the first passes false.
        /// </summary>
        private void PlateLatch_Click(object sender, System.EventArgs e)
        {
            if (IsScanning())
                return;
            if (IsPlateInAutosampler()) return;
            // Same pattern as the shuttle handlers: scan and plate checks first, then a two-option
            // dialog.
            RadioParameterForm rpf = new RadioParameterForm(SampleOrganizerTopForm.HelpFile, "Troubleshooting_the_Sample_Manager_and_Organizer/sample_organizer_troubleshooting.htm");
            rpf.Text = Resources.GetString("SO_PlateLatchMove");
            rpf.Prompt = Resources.GetString("SO_MovePlateLatch_Prompt");
            rpf.Option1 = Resources.GetString("SO_ToUpPosition");
            rpf.Option2 = Resources.GetString("SO_ToDownPosition");
            rpf.Setting = 0;
            if (rpf.ShowDialog() == DialogResult.OK)
            {
                int setting = rpf.Setting;
                // The choice is sent through the compatibility object for this instrument's name,
                // not through iRemoteSM directly.
                SMGlobals.Compat(iRemoteSM.Name).SOSetPlateLatch (setting > 0 ? true : false);
            }
        }

        /// <summary>
        /// Set together with parent.scanThread in StartScanWorker and cleared together in
        /// RunWorkerCompleted. Every busy test pairs it with the worker's IsBusy.
        /// </summary>
        private bool scanThread = false;  // becomes true when in scan background worker
        /// <summary>
        /// Shows an error and returns true while the instrument is initializing, or while this
        /// form's scan worker is busy and the parent's is not. When both workers are busy, it
        /// returns false.
        /// </summary>
        public bool IsScanning()
        {
            // Examples: initializing returns true at once. This form's worker busy with the
            // parent's idle also returns true. Both workers busy returns false and lets the
            // command through.
            if (isInitializing || (scanThread && scanBackgroundWorker.IsBusy && (!parent.scanThread || !parent.scanBackgroundWorker.IsBusy)))
            {
                AcquityMessageBox.Show(Resources.GetString("SO_CannotPerformRequestedOperation"),
				Resources.GetString("SO_Error"), MessageBoxButtons.OK,
				AcquityMessageBox.MessageType.Error);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Searches shelfData slots 0 to 21 in order for a matching m_reference. It returns -1 when
        /// nothing matches, which Z_Click treats as no move.
        /// </summary>
        public int ToPlateIndex(string labelText)
        {
            // The fixed bound of 22 matches the length shelfData gets in the constructor.
            for (int i = 0; i < 22; i++)
                if (shelfData[i].m_reference == labelText)
                    return i;
            return -1;
        }
        /// <summary>
        /// Finds the button by its localized caption, so the SO_ShelfInfo resource must match the
        /// button text.
        /// </summary>
        private void toolBar3_ButtonClick(object sender,System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// The button is matched by caption, not by index or tag.
			if(e.Button.Text == Resources.GetString("SO_ShelfInfo"))
			{
				// SOShelfInfo is shown modally.
				SOShelfInfo si = new SOShelfInfo();
				si.ShowDialog(); 
			}
		}
		/// <summary>
		/// The first activation reads the full configuration with RevealConfiguration(true). Every
		/// activation re-enables realtime updates and sets the F1 help topic.
		/// </summary>
		private void SOSchematicForm_Activated(object sender, System.EventArgs e)
		{
			if(!initialized)
			{
				// Set before the configuration read, so later activations skip the read even if it
				// fails.
				initialized = true;
                InitializeRemoting();


				IdentityInfo identityInfo = Identity.Info();
                string sm = SystemParameters.ToBool("IsNano") ? "ACQ-nSM" : identityInfo.InstrumentType;
                sm = iRemoteSM.AutosamplerName;

				RevealConfiguration(true);					
			}
			// Runs on every activation, so updates resume each time the form comes back to the
			// front.
			realtimeThread.EnableUpdates = true;
            
            // Points F1 at the sample organizer status topic while this form is active.
            F1HelpFilter.SetHelpID(this, SampleOrganizerTopForm.HelpFile, "Maintaining_the_Sample_Manager_and_Organizer/Determining_the_status_of_the_sample_organizer.htm");
        }

		/// <summary>
		/// Leaving the form stops updates and gives up exclusive control through ReleaseAndReset,
		/// which also resets the autosampler and tells the operator.
		/// </summary>
		private void SOSchematicForm_Deactivate(object sender, System.EventArgs e)
		{
			// Stops updates before releasing exclusive control, so no status tick runs while the
			// release is in progress.
			realtimeThread.EnableUpdates = false;
            ReleaseAndReset();
			// Restores the application's default F1 topic once this form is no longer active.
			F1HelpFilter.SetDefaultHelpID();
		}


		/// <summary>
		/// Parses with the invariant culture and shows three decimals. Values under 0.01, negative
		/// values and unparsable text all show as 0.000; "1.23456" shows as 1.235.
		/// </summary>
		private void ShowTransferTime(ConsoleLabel label, string text)
		{
			float value;
			try
			{
				// The invariant culture makes "1.5" parse the same way in every locale.
				value = Convert.ToSingle(text,NumberFormatInfo.InvariantInfo);
				if (value < 0.01)
					value = 0.0f;
			}
			catch (Exception)
			{
				value = 0.0f;
			}
			// "F3" with the invariant culture always shows a period and three decimals, for
			// example 0.000 or 2.500.
			label.Text = value.ToString("F3",NumberFormatInfo.InvariantInfo);
		}

        /// <summary>
        /// Runs after ScanProc2 ends. It re-reads the configuration so the scan results appear, and
        /// clears both scan flags in finally so they reset even if the read fails.
        /// </summary>
        private void scanBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                RevealConfiguration(true);
            }
            catch (System.Exception ex)
            {
                TraceLog.WriteException(ex);
            }
            finally
            {
                // A chained assignment clears both flags together, so the toolbar and menu checks
                // see scanning as over on the next tick.
                parent.scanThread = scanThread = false;
            }
        }
  
        /// <summary>
        /// Removes and then re-adds both handlers, so repeated starts never attach them twice.
        /// RunWorkerAsync throws when the worker is already busy: that is logged, false is returned
        /// and the flags are left alone. On success, both this form's and the parent's scanThread
        /// flags are set.
        /// </summary>
        internal bool StartScanWorker()
        {
            try
            {
                // -= before += keeps exactly one subscription each, even after many scans.
                scanBackgroundWorker.DoWork -= new System.ComponentModel.DoWorkEventHandler(ScanProc2);
                scanBackgroundWorker.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(scanBackgroundWorker_RunWorkerCompleted);
                scanBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(ScanProc2);
                scanBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(scanBackgroundWorker_RunWorkerCompleted);
                // RunWorkerAsync returns at once, and ScanProc2 runs on a thread-pool thread, not
                // the UI thread.
                scanBackgroundWorker.RunWorkerAsync();    // Runs "ScanProc2"
            }
            catch (System.Exception ex)
            {
                TraceLog.WriteException(ex);
                return false;
            }
            parent.scanThread = scanThread = true;  // scanning background worker thread is running 
            return true;
        }

        /// <summary>
        /// Does no scanning itself; it only keeps the worker busy while the instrument scans. It
        /// makes up to 5 one-second waits for the parent to report configuring or scanning, then up
        /// to 60 more while either flag stays set, so the worker lives about 65 seconds at most.
        /// </summary>
        internal void ScanProc2(object sender, System.EventArgs e)
        {
            // Hack 1
            // When SM does ICS synchronization it may take a few seconds to get 
            // over this process after which it sends the trigger to SO.
            // Hack 1 forces SO to wait for this trigger if it takes longer than normal.
            int counter = 0;
            // This loop waits for the scan to start. If the parent never sets either flag, it
            // exits after five one-second waits and the second phase below is skipped, so the
            // worker ends after about five seconds.
            while (!parent.isConfiguring && !parent.isScanning && counter < 5)
            {
                counter++;
                Thread.Sleep(1000);
            }
            // Hack 2
            // If SM and SO are synchronizing or scanning then hanging on because SM has not turned off
            // isScanning and isConfiguring flags because SO may turn it later during physical scan.
            // This is not required during the logical scanning.
            if (parent.isConfiguring || parent.isScanning)  // Hack 2
            {
                counter = 0;
                // Polls the parent's flags from the worker thread once a second, up to 60 times.
                while ((parent.isConfiguring || parent.isScanning) && counter < 60)
                {
                    counter++;
                    Thread.Sleep(1000);
                }
            }
        }


        /// <summary>
        /// Receives the Hashtable from realtimeThread_RealTimeThreadEvent, or null when that fetch
        /// failed; with null, only the offline state and flow buttons are updated. With XML, it
        /// refreshes exclusive state, readings, LEDs and images, may start a scan worker, and ends
        /// with RevealConfiguration. A missing element or unparsable number throws, is logged, and
        /// skips the rest of that update.
        /// </summary>
        private void realtimeThread_DisplayStatusDataEvent(object statusObject)
		{
            // if true, then we started a scanworker thread, and will need to wait for this thread to complete scan
            // before we initiate a new, redundant scan thread
            bool scanThreadStartedAndBlocking = false;

            try
			{
                // Needed below to look up the ICS enumeration text for the initializing state.
                string tokenName = parent.icsTokenName;
                // Offline is refreshed on every tick, before any XML is read.
                Offline = !iRemoteSM.IsOnLine;
                // The flow buttons are updated on every tick, including ticks with no data.
                Globals.ManageFlowButtons(this, toolbar);
                if (statusObject != null)
				{
					Hashtable ht = (Hashtable)statusObject;
					// The Autosampler key is the only one the fetch handler puts in the Hashtable.
					string xml = (string)ht["Autosampler"];
					if (xml != null)
					{
						XmlDocument doc = new XmlDocument();
						doc.LoadXml(xml);
						// Kept in a field so ledPanelDetail_Click can read the 24 V value between
						// ticks.
						autoRoot = doc.DocumentElement;
                        parent.SetSOLeds(this, doc, powerLed, statusLed);   // also sets data members locked, isMotorEnabled, isScanning
                        // This is the instrument's flag, while
                        // Globals.Remote.RemoteSystem.IsExclusive below tells whether this system
                        // holds control.
                        isSMExclusive = (autoRoot["IsExclusive"].InnerText == "true");
                        // Image 1 shows that this system holds exclusive control; image 0 shows
                        // that it does not.
                        toolbar.SetButtonImage(ConsoleToolBar.ToolButton.Exclusive, Globals.Remote.RemoteSystem.IsExclusive ? 1 : 0);
                        // Stored in stateText.
                        stateText = autoRoot["ElevFunctionTextID"].InnerText;

                        // Compares against the ICS enumeration text for the initializing state,
                        // looked up under the parent's token name.
                        isInitializing = (autoRoot["State"].InnerText ==
                            AcquityResources.GetICSEnumeration(tokenName, "tSystemState", "SystemStateInitializing_0"));
                        // Scan is allowed only when the instrument is not initializing, this form
                        // holds control or the instrument is not exclusive, and neither scan
                        // worker is busy.
                        toolbar.EnableButton(ConsoleToolBar.ToolButton.ScanSampleOrganizer,
                            (!isInitializing) && ((myExclusive || !isSMExclusive)) && !(scanThread && scanBackgroundWorker.IsBusy) && !(parent.scanThread && parent.scanBackgroundWorker.IsBusy)); // scan thread is done if internal flag is false and thread is not doing any work
                        // When the instrument is exclusive, Exclusive becomes false only if this
                        // system holds control, and only the holder keeps the button enabled.
                        // RevealConfiguration passes !Exclusive to SetPlateClick, so only the
                        // holder can click plates.
                        if (autoRoot["IsExclusive"].InnerText == "true")
                        {
                            Exclusive = !Globals.Remote.RemoteSystem.IsExclusive;
                            toolbar.EnableButton(ConsoleToolBar.ToolButton.Exclusive, !isInitializing &&
                                Globals.Remote.RemoteSystem.IsExclusive);
                        }
                        else
                        {
							// When the instrument is not exclusive, Exclusive is true, so
							// RevealConfiguration's SetPlateClick(i, !Exclusive) keeps plates
							// unclickable. Clicks then come on only through
							// ActivateSchematic_ButtonClick.
							Exclusive = true;
                            toolbar.EnableButton(ConsoleToolBar.ToolButton.Exclusive, !isInitializing);
                        }
                        // A value above 0 marks that plate's position as In Sample Manager in
                        // RevealConfiguration.
                        shuttlePlate = Convert.ToInt32(autoRoot["ElevPlateNumInAS1"].InnerText);
                        columnTempSetPoint = autoRoot["ColumnTempSetPointDegC"].InnerText;
                        yIsHome = (autoRoot["ETSHomeSensor"].InnerText == "true");
                        // The raw element text is shown without parsing or reformatting.
                        elevTempBox.Text = autoRoot["ElevTemperatureDegC"].InnerText;
						string s = autoRoot["ElevTempSetPointDegC"].InnerText;
						// A set point of 0 is shown as the localized Off text: "0.0" becomes Off,
						// while "20.0" stays as it is.
						if (Convert.ToSingle(s, NumberFormatInfo.InvariantInfo) == 0.0f)
                            s = Resources.GetString("SO_Off");
						elevTempSetBox.Text = s;
                        heaterCoolerPower.Text = autoRoot["ElevHeaterCoolerPercentPower"].InnerText;
                        // The units come from Globals, so the box matches the pressure unit
                        // setting used elsewhere.
                        pressureBox.Units = " " + Globals.PressureUnits;
                        pressureBox.Text = Globals.LocalizePressure(autoRoot["PneumaticPressurePsi"].InnerText);
                        if (isCPSO)
                        {
                            string leakRate = autoRoot["PneumaticLeakRatePSIperMin"].InnerText;
                            // Overwrites the static threshold on every CPSO tick that carries XML.
                            pneumaticLeakRateThreshold = Convert.ToSingle(autoRoot["PneumaticLeakRateThreshold"].InnerText);
                            bool usingHouseAir = (autoRoot["PneumaticUsingHouseAir"].InnerText == "true");
                            // With house air, the leak-rate readout and its labels are hidden
                            // entirely.
                            if (usingHouseAir)
                            {
                                leakRateBox.Visible = false;
                                labelLeakRate.Visible = false;
                                labelLeakRateExceeded.Visible = false;
                            }
                            else
                            {
                                leakRateBox.Visible = true;
                                labelLeakRate.Visible = true;
                                // Made visible here, then hidden again below unless the rate is
                                // valid and exceeded. An invalid rate outside initialization
                                // leaves it showing.
                                labelLeakRateExceeded.Visible = true;
                                // A valid rate outside initialization is shown with
                                // pressure-per-minute units and turns yellow when
                                // PneumaticLeakRateExceeded is set. During initialization the box
                                // is blanked. An invalid rate at other times leaves the last value
                                // in place.
                                if (autoRoot["LeakRateValid"].InnerText == "true" && !isInitializing)
                                {
                                    // The units become the pressure unit, a slash and the
                                    // localized minute text.
                                    leakRateBox.Units = " " + Globals.PressureUnits + "/" + Resources.GetString("SO_min");
                                    leakRateBox.Text = Globals.LocalizePressure(leakRate);
                                    if (autoRoot["PneumaticLeakRateExceeded"].InnerText == "true")
                                    {
                                        // The exceeded style swaps the background style as well as
                                        // the colour. The else branch puts back the designer's
                                        // DataFieldVerticalSmall style and colour.
                                        leakRateBox.ConsoleBackStyle = BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
                                        leakRateBox.BackColor = System.Drawing.Color.Yellow;
                                        labelLeakRateExceeded.ForeColor = System.Drawing.Color.Yellow;
                                        labelLeakRateExceeded.Visible = true;
                                    }
                                    else
                                    {
                                        // The same RGB 240, 255, 240 the designer gives the data
                                        // fields.
                                        leakRateBox.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
                                        leakRateBox.ConsoleBackStyle = BackgroundStyleType.DataFieldVerticalSmall;
                                        labelLeakRateExceeded.Visible = false;
                                    }
                                }
                                else if (isInitializing)
                                {
                                    leakRateBox.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
                                    leakRateBox.Text = "";
                                    labelLeakRateExceeded.Visible = false;
                                }
                            }

                            // The latch times use the same three-decimal display as the axis
                            // transfer times.
                            ShowTransferTime(plateLatchTimeHome, autoRoot["PlateLatchHomeTimeSecs"].InnerText);
                            ShowTransferTime(plateLatchTimeAway, autoRoot["PlateLatchAwayTimeSecs"].InnerText);

                            // This try logs a missing latch, sensor or valve element without
                            // aborting the rest of the update.
                            try
                            {

                                // Latch Up follows UpATSHomeSensor and latch Down follows
                                // UpATSAwaySensor.
                                SetLED(LEDPlateLatchUp, autoRoot["UpATSHomeSensor"].InnerText);
                                SetLED(LEDPlateLatchDown, autoRoot["UpATSAwaySensor"].InnerText);

                                // The images were cached in the constructor. They are null on
                                // non-CPSO instruments, but this branch runs only for CPSO.
                                plateSensorImg.Image = autoRoot["PlateSensor"].InnerText == "true" ? plateSensorActiveBm : plateSensorInactiveBm;
                                shelfSensorImg.Image = autoRoot["ShelfSensor"].InnerText == "true" ? shelfSensorActiveBm : shelfSensorInactiveBm;
                                // A DumpValveActivated value of true shows the
                                // SO_UnloadValveClosed text; anything else shows the open text.
                                dumpValve.Text = autoRoot["DumpValveActivated"].InnerText == "true" ? Resources.GetString("SO_UnloadValveClosed") : Resources.GetString("SO_UnloadValveOpen");
                            }
                            catch (Exception ex)
                            {
                                // Only these latch, sensor and valve reads are covered by this
                                // inner catch. Failures elsewhere skip the rest of the tick.
                                TraceLog.WriteException(ex, "Error: PneumaticDumpValve status is not defined!");
                            }
                        }

                        // X uses the LoATS times and Y uses the ETS times.
                        ShowTransferTime(xTransferTimeHome,autoRoot["ElevLoATSHomeTimeSecs"].InnerText);
						ShowTransferTime(xTransferTimeAway,autoRoot["ElevLoATSAwayTimeSecs"].InnerText);
						ShowTransferTime(yTransferTimeHome,autoRoot["ElevETSHomeTimeSecs"].InnerText);
						ShowTransferTime(yTransferTimeAway,autoRoot["ElevETSAwayTimeSecs"].InnerText);
						// Z LEDs follow the Elev sensors, X LEDs the LoATS sensors and Y LEDs the
						// ETS sensors.
						SetLED(ledZAway,autoRoot["ElevAwaySensor"].InnerText);
						SetLED(ledZHome,autoRoot["ElevHomeSensor"].InnerText);
						SetLED(ledXAway,autoRoot["LoATSAwaySensor"].InnerText);
						SetLED(ledXHome,autoRoot["LoATSHomeSensor"].InnerText);
						SetLED(ledYAway,autoRoot["ETSAwaySensor"].InnerText);
						SetLED(ledYHome,autoRoot["ETSHomeSensor"].InnerText);
                        // Swaps between the two cached door bitmaps on each tick.
                        doorOpenState.Image = autoRoot["IsElevDoorOpen"].InnerText == "true" ? doorOpenBm : doorClosedBm;
						plateOverTravel.Image = autoRoot["ElevPlateOverTravelSensor"].InnerText == "true" ? 
                            overTravelDetectedBm : overTravelInactiveBm;

                        // Catches a scan started elsewhere. When the parent reports scanning but
                        // neither worker is busy, a worker is started to track it, and the flag
                        // set below skips the full configuration re-read for this tick.
                        if (parent.isScanning && !(scanThread && scanBackgroundWorker.IsBusy) && !(parent.scanThread && parent.scanBackgroundWorker.IsBusy))    // first win means we were not already scanning from this SOSchematicForm
                        {
                            // The return value is ignored. If the worker is already running,
                            // StartScanWorker logs and returns false without touching the flags.
                            StartScanWorker();
                            scanThreadStartedAndBlocking = true;
                        }
                    }
                    else
                        parent.SetSOLeds(this, null, powerLed, statusLed);   // also sets data members locked, isMotorEnabled, isScanning
                    // A pending scanUpdateSchematicForm request forces a full re-read and is then
                    // cleared; otherwise only plate status is refreshed.
                    if (!scanThreadStartedAndBlocking && parent.scanUpdateSchematicForm)     // force a re-read of config info from instrument
                    {
                        RevealConfiguration(true);
                        // Clears the request only after the full re-read has run.
                        if (parent.scanUpdateSchematicForm)
                            parent.scanUpdateSchematicForm = false;
                    }
                    else
                        RevealConfiguration(false);
                }
			}
			catch (Exception ex)
			{
                // Any failure leaves the controls as the last successful tick set them.
                TraceLog.WriteException(ex, "SOSchematicForm.realtimeThread_DisplayStatusDataEvent");
			}
		}

        /// <summary>
        /// Only the exact string "true" lights the LED; "True", empty or any other text turns it
        /// off.
        /// </summary>
        private void SetLED(ConsoleStatusLED led, string s)
        {
            if (s == "true")
                led.Mode = LED.Mode.On;
            else led.Mode = LED.Mode.Off;
        }
		/// <summary>
		/// Builds the status object for the display handler: a one-entry Hashtable keyed
		/// "Autosampler" that holds the status XML. When the instrument is offline, the thrown
		/// exception is logged and statusObject stays null.
		/// </summary>
		private void realtimeThread_RealTimeThreadEvent(out object statusObject)
		{
			// Null tells the display handler there is no data for this tick.
			statusObject = null;
			try 
			{
				if (iRemoteSM != null)
				{
					string s = iRemoteSM.AutosamplerIcsStatus;
					if (!iRemoteSM.IsOnLine)
					{
						// Throwing jumps to the catch, which logs it and leaves statusObject null,
						// so an offline instrument yields a null status.
						throw new Exception("Autosampler Error");
					}
					// A capacity of 1, because only the Autosampler entry is stored.
					Hashtable ht   = new Hashtable(1);
					ht["Autosampler"] = iRemoteSM.AutosamplerStatusXml;
					statusObject = ht;
				}
			}
			catch (Exception ex)
			{
                TraceLog.WriteException(ex, "SOSchematicForm.realtimeThread_RealTimeThreadEvent");
			}
		}
		private void SOSchematicForm_Load(object sender, System.EventArgs e)
		{
            InitializeRemoting();
		}

        private void InitializeRemoting()
		{
        }

        /// <summary>
        /// Edits the sample temperature only while the instrument is online, accepting 4.0 to 40.0
        /// °C or Off. Off in any letter case sends temperature 0 with turnOn false. A number is
        /// parsed with AcquityResources.NumericFormat, so "25.0" sends SetSampleTemp(true, 25). The
        /// dialog opens on the displayed set point, which may read Off.
        /// </summary>
        private void elevTempSetBox_Click(object sender, System.EventArgs e)
        {
            // When the instrument is offline, the click does nothing.
            if (iRemoteSM.IsOnLine)
            {
                ParameterForm pf = new ParameterForm(SampleOrganizerTopForm.HelpFile, "Maintaining_the_Sample_Manager_and_Organizer/Determining_the_status_of_the_sample_organizer.htm");
                // OffIsZero lets the dialog accept the Off text as well as numbers.
                pf.OffIsZero = true;
                pf.Prompt = Resources.GetString("SO_SampleTemperature");
                pf.Units = Resources.GetString("SO_DegreeC");
                pf.DecimalPlaces = 1;
                // A typed value below 4.0 or above 40.0 is limited by these ParameterForm bounds.
                pf.Minimum = 4.0f;
                pf.Maximum = 40.0f;
                float temp = -1.0f;
                string zeroTempString = Resources.GetString("SO_Off");
                // Prefills the dialog with the current display text, which may be a number or the
                // localized Off text.
                pf.Setting = elevTempSetBox.Text;
                if (pf.ShowDialog() == DialogResult.OK)
                {
                    // Compares both sides in lower case, so "off", "OFF" and "Off" all match the
                    // Off text.
                    if (pf.Setting.ToLower() == zeroTempString.ToLower())
                    {
                        pf.Setting = zeroTempString;
                        temp = 0f;
                    }
                    else
                        temp = Convert.ToSingle(pf.Setting, AcquityResources.NumericFormat);
                    bool turnOn = (pf.Setting.ToLower() != zeroTempString && temp > 0);
                    // The call sends a flag and a temperature, for example (true, 25) or (false,
                    // 0).
                    iRemoteSM.SetSampleTemp(turnOn, temp);
                }
            }
        }

		/// <summary>
		/// Resets the autosampler directly, with no scan or exclusive check.
		/// </summary>
		private void controlReset_Click(object sender, System.EventArgs e)
		{
            InitializeRemoting();
			// Sent at once, with no confirmation prompt.
			iRemoteSM.ResetAutosampler();
		}

		/// <summary>
		/// With read true, it fetches AutosamplerConfig and, only if that is non-empty,
		/// PlateConfig. It then rebuilds the position labels, shelfData and shelfAssignments from
		/// the PlateRow entries. Every call then restyles the rectangles from PlateStatus. Rows 1
		/// to 21 are used and row 0 is skipped, so each XML needs at least 22 rows; a shorter list
		/// yields a null row, which throws, and the rest of that pass is logged and dropped.
		/// </summary>
		private void RevealConfiguration(bool read)
		{
			// x coordinate for every plate rectangle.
			int location = 45;

            // Need to pick up autosampler configuration and plate status
            if (read)
            {
                smConfigXML = iRemoteSM.AutosamplerConfig;
                if (!string.IsNullOrEmpty(smConfigXML))
                {
                    configurationXML = iRemoteSM.PlateConfig;
                    if (!string.IsNullOrEmpty(configurationXML))
                    {
                        try
                        {
                            XmlDocument cfg = new XmlDocument();
                            cfg.LoadXml(configurationXML);
                            // ShelfCount is used only for the range check below. The row loops
                            // always cover rows 1 to 21.
                            shelfCount = Convert.ToInt32(cfg.DocumentElement["ShelfCount"].InnerText);
                            // All labels are blanked first, so positions missing from the
                            // configuration show no number.
                            for (int i = 0; i < 21; i++)
                            {
                                labels[i].Text = "";
                                labels[i].Cursor = System.Windows.Forms.Cursors.Default;
                            }
                            // A ShelfCount outside 0 to 21 returns from the whole method. This
                            // skips the plate status refresh and leaves the labels blank.
                            if (shelfCount < 0 || shelfCount > 21)
                                return;
                            // The leading // matches PlateRow elements under Plates at any depth,
                            // in document order.
                            XmlNodeList plateRows = cfg.SelectNodes("//Plates/PlateRow");
                            if (plateRows != null)
                            {
                                // Row i fills position i - 1, so row 1 fills labels[0], the lowest
                                // position on screen.
                                for (int i = 1; i < 22; i++)
                                {
                                    XmlNode plateRow = plateRows[i];
                                    // A missing LEDIndex throws here and drops the rest of the
                                    // configuration pass.
                                    int ledLocation = Convert.ToInt32(plateRow["LEDIndex"].InnerText);
                                    // LEDIndex is mapped to the logical index. Rows that map
                                    // outside 1 to 21 hide their rectangle and clear their
                                    // assignment.
                                    int logicalIndex = SampleOrganizerTopForm.ToLogicalIndex(ledLocation);
                                    if (logicalIndex >= 1 && logicalIndex <= 21)
                                    {
                                        int plateId = Convert.ToInt32(plateRow["PlatePosition"].InnerText);

                                        // shelfData is indexed by the logical index from LEDIndex,
                                        // while labels, shelves and shelfAssignments use the row
                                        // position i - 1.
                                        shelfData[logicalIndex].m_ID = plateId;
                                        shelfData[logicalIndex].m_LedLoc = ledLocation;
                                        // Every distance and height is parsed with the invariant
                                        // culture, so a period is the decimal separator.
                                        shelfData[logicalIndex].m_plateSize = Convert.ToSingle(plateRow["PlateHeight"].InnerText, NumberFormatInfo.InvariantInfo);
                                        shelfData[logicalIndex].m_location = Convert.ToSingle(plateRow["ShelfDistance"].InnerText, NumberFormatInfo.InvariantInfo);
                                        shelfData[logicalIndex].m_platetop = Convert.ToSingle(plateRow["PlateTopDistance"].InnerText, NumberFormatInfo.InvariantInfo);
                                        shelfData[logicalIndex].m_shelftop = Convert.ToSingle(plateRow["ShelfTopDistance"].InnerText, NumberFormatInfo.InvariantInfo);
                                        // The displayed shelf number is PlatePosition plus 2:
                                        // PlatePosition 3 shows "5" and assigns shelf 5 to that
                                        // position.
                                        shelfData[logicalIndex].m_reference = Convert.ToString(plateId + 2);
                                        // The label at row position i - 1 shows the reference
                                        // stored under the logical index.
                                        labels[i - 1].Text = shelfData[logicalIndex].m_reference;
                                        shelves[i - 1].Visible = true;
                                        // Parses the number back from the label text, so
                                        // shelfAssignments holds the same number that is
                                        // displayed.
                                        int shelf = Convert.ToInt32(labels[i - 1].Text);
                                        shelfAssignments[i - 1] = shelf;  // Plate health screen assignment
                                    }
                                    else
                                    {
                                        // A hidden position gets 0 in shelfAssignments, so SOZForm
                                        // cannot reach it.
                                        shelves[i - 1].Visible = false;
                                        shelfAssignments[i - 1] = 0;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            TraceLog.WriteException(ex, "Exception in the method RevealConfiguration from the class CoreSOSchematicForm.csForce a re-read of configuration from instrument before querying known plate config");
                        }
                    }
                }
            }
            // Runs on every call, so each status tick refreshes plate colours even when the
            // configuration is not re-read.
            plateStatusXML = iRemoteSM.PlateStatus;
            if (!string.IsNullOrEmpty(plateStatusXML))
            {
                try
                {
                    XmlDocument cfg = new XmlDocument();
                    cfg.LoadXml(plateStatusXML);
                    XmlNodeList plateRows = cfg.SelectNodes("//Plates/PlateRow");
                    if (plateRows != null)
                    {
                        // Uses the same rows 1 to 21 as the configuration pass, so both XMLs need
                        // at least 22 PlateRow elements.
                        for (int i = 1; i < 22; i++)
                        {
                            XmlNode plateRow = plateRows[i];
                            int ledLocation = Convert.ToInt32(plateRow["LEDIndex"].InnerText);
                            int logicalIndex = SampleOrganizerTopForm.ToLogicalIndex(ledLocation);
                            if (logicalIndex >= 1 && logicalIndex <= 21)
                            {
                                // The row's label number is compared with shuttlePlate; an empty
                                // label keeps -1.
                                int shelf = -1;
                                // A label blanked because its row was out of range keeps -1, which
                                // can match shuttlePlate only if shuttlePlate is -1.
                                if (labels[i - 1].Text.Length > 0)
                                    shelf = Convert.ToInt32(labels[i - 1].Text);
                                shelves[i - 1].Visible = true;
                                // Row i supplies the y position and the click flag, while logicalIndex
                                // picks which rectangle and shelfData entry are styled. The two
                                // agree when ToLogicalIndex maps row i's LEDIndex to i.
                                if (shuttlePlate == shelf)    // the plate in the shuttle
                                {
                                    // Placed at x 45 and one pixel below the position label, the
                                    // same offset the constructor uses.
                                    shelves[logicalIndex - 1].Location = new System.Drawing.Point(location, yLabel[i - 1] + 1);
                                    shelves[logicalIndex - 1].Size = new System.Drawing.Size(defaultPlateSize.Width, defaultPlateSize.Height);
                                    // The In Sample Manager rectangle keeps its current click
                                    // flag, because this branch never calls SetPlateClick.
                                    shelves[logicalIndex - 1].Text = Resources.GetString("SO_InSampleManager");
                                    shelves[logicalIndex - 1].BorderStyle = System.Windows.Forms.BorderStyle.None;
                                    shelves[logicalIndex - 1].BackColor = System.Drawing.Color.Yellow;
                                    shelves[logicalIndex - 1].ForeColor = System.Drawing.Color.Navy;
                                    shelves[logicalIndex - 1].Cursor = System.Windows.Forms.Cursors.Default;
                                }
                                else
                                {
                                    // The height is refreshed from plate status on each pass, so
                                    // SetPlateClick and the hover popup see the current value.
                                    shelfData[logicalIndex].m_plateSize = Convert.ToSingle(plateRow["PlateHeight"].InnerText, NumberFormatInfo.InvariantInfo);
                                    // A height above MinPlateHeight means a plate is present: the
                                    // rectangle turns grey with a hand cursor, and it is clickable
                                    // only when Exclusive is false.
                                    if (shelfData[logicalIndex].m_plateSize > MinPlateHeight)
                                    {
                                        shelves[logicalIndex - 1].BorderStyle = System.Windows.Forms.BorderStyle.None;
                                        shelves[logicalIndex - 1].BackColor = System.Drawing.Color.LightSlateGray;
                                        shelves[logicalIndex - 1].Cursor = System.Windows.Forms.Cursors.Hand;
                                        labels[logicalIndex - 1].Cursor = System.Windows.Forms.Cursors.Hand;
                                        labels[logicalIndex - 1].ConsoleFontStyle = FontStyleType.TextFieldReadOnly;
                                        // SetPlateClick looks up shelfData by the row number i,
                                        // not by logicalIndex, and writes index i - 1.
                                        SetPlateClick(i, !Exclusive);
                                        shelves[logicalIndex - 1].Location = new System.Drawing.Point(location, yLabel[i - 1] + 1);
                                        shelves[logicalIndex - 1].Size = new System.Drawing.Size(defaultPlateSize.Width, defaultPlateSize.Height);
                                        shelves[logicalIndex - 1].Text = "";
                                    }
                                    else
                                    {
                                        // An empty shelf is drawn bordered in OldLace and is never
                                        // clickable.
                                        shelves[logicalIndex - 1].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                                        shelves[logicalIndex - 1].BackColor = System.Drawing.Color.OldLace;
                                        shelves[logicalIndex - 1].Cursor = System.Windows.Forms.Cursors.Default;
                                        labels[logicalIndex - 1].Cursor = System.Windows.Forms.Cursors.Default;
                                        labels[logicalIndex - 1].ConsoleFontStyle = FontStyleType.TextFieldReadOnlyLeftBorderBottomLightBorder;
                                        SetPlateClick(i, false);
                                        shelves[logicalIndex - 1].Location = new System.Drawing.Point(location, yLabel[i - 1] + 1);
                                        shelves[logicalIndex - 1].Size = new System.Drawing.Size(defaultPlateSize.Width, defaultPlateSize.Height);
                                        shelves[logicalIndex - 1].Text = "";
                                    }
                                }
                                // Position labels are drawn in navy whatever the plate state.
                                labels[logicalIndex - 1].ForeColor = System.Drawing.Color.Navy;
                            }
                            else
                            {
                                // Positions whose LEDIndex maps outside 1 to 21 are hidden and
                                // cannot be clicked.
                                shelves[i - 1].Visible = false;
                                // An out-of-range row also loses its click flag, not just its
                                // visibility.
                                SetPlateClick(i, false);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.WriteException(ex, "Exception in the method RevealConfiguration from the class CoreSOSchematicForm.csUpdate plate status display");
                }
            }
        }

        private void platePosition_MouseLeave(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Shows a popup with the shelf reference, plate type and samples remaining for the
        /// rectangle under the cursor, using its Tag as the shelfData index. It is skipped while
        /// scanning, configuring or initializing, and when the shelf has no reference. A new popup
        /// replaces info on each hover, and "samples" turns singular only when exactly one remains.
        /// </summary>
        internal void platePosition_MouseHover(object sender, System.EventArgs e)
        {
            // shelf info 
            if (parent.isScanning || parent.isConfiguring || isInitializing)
                return;
            // The as cast returns null for any sender that is not a Label, and the check below
            // then ignores it.
            Label l = sender as Label;
            if (l != null && l.Tag != null)
            {
                // The constructor's Tags run from 2 to 21, so shelfData[index] is within its 22
                // entries.
                int index = Convert.ToInt32(l.Tag);
                string reference = shelfData[index].m_reference;
                if (index >= 1 && index < 22 && reference != null && reference.Length > 0)
                {
                    // A new popup is created on every hover. It replaces the instance in info,
                    // which ShowDetail also uses.
                    info = new ComponentInfo (false, 0);
                    // The popup opens at the cursor's screen position, with its corner there
                    // rather than centered as in ShowDetail.
                    info.Location = System.Windows.Forms.Cursor.Position;
                    info.Size = new Size(125, 70);
                    string samples = Resources.GetString("samples");
                    // For example, 1 remaining uses the singular resource, while 0 or 3 use the
                    // plural.
                    if (shelfData[index].m_samplesRemaining == 1)
                        samples = Resources.GetString("sample");
                    string message =  string.Format(Resources.GetString("SO_PlateRemainingMessage"), shelfData[index].m_reference, shelfData[index].m_plateType, shelfData[index].m_samplesRemaining, samples);
                    info.SetText(message);
                    info.Display(true);
                }
            }
        }

        /// <summary>
        /// The scan command is sent only if the tracking worker started. A busy worker makes
        /// StartScanWorker return false, and nothing is sent.
        /// </summary>
        protected void ScanSampleOrganizer_Click(object sender,System.EventArgs e)
        {
            if (StartScanWorker())
                iRemoteSM.ScanSampleOrganizer(true);
        }

        /// <summary>
        /// Toggles exclusive control. A holder releases it through ReleaseAndReset; otherwise
        /// control is requested and myExclusive is set. All 21 positions are then made clickable or
        /// not to match, still subject to the plate height check in SetPlateClick.
        /// </summary>
        private void ActivateSchematic_ButtonClick(object sender, System.EventArgs e)
        {
            bool control = false;
            // Asks whether this system holds control now, not whether the instrument is exclusive
            // to anyone.
            if (Globals.Remote.RemoteSystem.IsExclusive)
            {
                ReleaseAndReset();
                control = false;
            }
            else
            {
                // myExclusive is set right after the request, without waiting for a status tick to
                // confirm that control was granted.
                Globals.Remote.RemoteSystem.RequestExclusive();
                control = true;
                myExclusive = true;
            }
            // Need to activate shelves...
            for (int i = 1; i <= 21; i++)
                SetPlateClick(i, control);
        }

        /// <summary>
        /// Takes a 1-based position i: it tests the plate height in shelfData[i] but writes
        /// shelves[i-1] and shelfClickEnable[i-1]. For example, SetPlateClick(3, true) with a
        /// height of 2.5 enables index 2, which is labels[2] and shelf4; a height of 0.05 disables
        /// it whatever control says.
        /// </summary>
        private void SetPlateClick(int i, bool control)
        {
            if (control && shelfData[i].m_plateSize > MinPlateHeight)
            {
                shelves[i - 1].Cursor = System.Windows.Forms.Cursors.Hand;
                shelfClickEnable[i - 1] = true;
            }
            else
            {
                shelves[i - 1].Cursor = System.Windows.Forms.Cursors.Default;
                shelfClickEnable[i - 1] = false;
            }
        }

        /// <summary>
        /// Does nothing unless this system holds exclusive control. Otherwise it releases control,
        /// resets the autosampler, clears myExclusive and the parent's motor-current-disabled flag,
        /// and tells the operator the screen is back in non-interactive mode.
        /// </summary>
        private void ReleaseAndReset()
        {
            if (Globals.Remote.RemoteSystem.IsExclusive)
            {
                Globals.Remote.RemoteSystem.ReleaseExclusive();
                // reset platestate
                iRemoteSM.ResetAutosampler();
                myExclusive = false;
                // Clears the parent's flag along with the local one, so the top form no longer
                // treats the motor current as disabled.
                parent.isSMMotorCurrentDisabled = false;
                AcquityMessageBox.Show(Resources.GetString("SO_ReturningToNonInteractiveMode"),
                    Resources.GetString("SO_SampleOrganizerInteractive"),
                    MessageBoxButtons.OK, AcquityMessageBox.MessageType.Information);
            }
        }

        #region Menu handlers
        // Refer to SOTopForm::OnMenuItemClickedSOInfo
        public void OnMenuItemClickedSOInfo(object sender, System.EventArgs e)
        {
            // The menu handler lives in this form but the work is done by the top form's handler.
            parent.OnMenuItemClickedSOInfo(sender, e);
        }

        /// <summary>
        /// Creates the 21 number labels at x 16 and y yLabel[i], named positionLabel(i+2), with
        /// default text i+2 and Tag i as a string. Each is wired to Shelf_Click and brought in
        /// front of the schematic picture. RevealConfiguration later replaces the text with the
        /// configured shelf numbers. Layout is suspended for the batch and resumed even after a
        /// logged failure.
        /// </summary>
        private void AddPositionLabels()
        {
			this.SuspendLayout();
			try
			{
				labels = new ConsoleLabel[21];
				for (int i = 0; i < 21; i++)
				{
					labels[i] = new ConsoleLabel ();
					// The position labels use RGB 186, 202, 222, the same colour as label3 in the
					// designer.
					labels[i].BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(202)))), ((int)(((byte)(222)))));
					labels[i].ConsoleBackStyle = BackgroundStyleType.HeaderTextLeftBorderBottomBorder;
					labels[i].ConsoleFontStyle = FontStyleType.TextFieldBoldReadOnly;
					labels[i].Exclusive = false;
                    ConsoleStyles.ChangeFont(labels[i], FontStyleType.TextFieldReadOnly);
					// x 16 puts the labels left of the rectangles, which RevealConfiguration
					// places at x 45.
					labels[i].Location = new System.Drawing.Point(16, yLabel[i]);
					// Named positionLabel plus i + 2, so the names do not clash with the shelf
					// controls that the constructor looks up by name.
					labels[i].Name = "positionLabel" + Convert.ToString(i+2);
					labels[i].Offline = false;
					labels[i].Size = new System.Drawing.Size(20, 12);
					// Tab indices from 600 up stay clear of the designer's values.
					labels[i].TabIndex = 600+i;
					labels[i].Text = Convert.ToString(i+2);    // logical numbers
					labels[i].TextAlign = System.Drawing.ContentAlignment.BottomCenter;
					labels[i].Click += new System.EventHandler(Shelf_Click);
					labels[i].Tag = Convert.ToString(i);     // Tag denotes the logical position
					this.Controls.Add(labels[i]);
					// Without BringToFront, the schematic picture, which is added earlier and
					// docked over the area, would hide the labels.
					labels[i].BringToFront(); 
				}
			}
			catch (Exception ex)
			{
                TraceLog.WriteException(ex, "Error in AddPositionLabels in SMSchematicForm.ctor ");
			}
			// Resumes with no forced layout pass, since every position was set explicitly.
			this.ResumeLayout(false);
		}

        private void configShelves_Update(object sender, System.EventArgs e)
        {
            // The update event passes the MenuCommand being refreshed as the sender.
            MenuCommand mc = (MenuCommand)sender;
            // Enabled for the holder or when the instrument is not exclusive, and never while
            // either scan worker is busy.
            mc.Enabled = (myExclusive || !isSMExclusive) && !(scanThread && scanBackgroundWorker.IsBusy) && !(parent.scanThread && parent.scanBackgroundWorker.IsBusy);
        }

        private void maintainAddLog_Click(object sender, System.EventArgs e)
		{
			AddLogEntry al = new AddLogEntry();
			// Preselects this instrument, unlike menuItem9_Click.
			al.SelectedInstrument = iRemoteSM.Name;
			al.ShowDialog();
		}

		/// <summary>
		/// In service mode, the item is enabled only when this system does not hold exclusive
		/// control and no scan worker is busy; outside service mode it is always enabled.
		/// </summary>
		private void moduleInfo_Update(object sender, System.EventArgs e)
		{
			if(Globals.isServiceMode)
			{
				MenuCommand mc = (MenuCommand) sender;
                // Uses the system-wide exclusive flag here, unlike configShelves_Update, which
                // uses myExclusive and isSMExclusive.
                mc.Enabled = !Globals.Remote.RemoteSystem.IsExclusive && !(scanThread && scanBackgroundWorker.IsBusy) && !(parent.scanThread && parent.scanBackgroundWorker.IsBusy);
			}
			else
				((MenuCommand)sender).Enabled = true;
		}

		/// <summary>
		/// Enables the item for the exclusive holder or when the instrument is not exclusive.
		/// </summary>
		private void MenuItemNotExclusive(object sender, System.EventArgs e)
		{
            ((MenuCommand)sender).Enabled = myExclusive || !isSMExclusive;
		}

        #endregion Menu handlers


        /// <summary>
        /// Detail click for the LED panel... show the information in a PopupWindow
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ledPanelDetail_Click(object sender, EventArgs e)
        {
            // Needs autoRoot from an earlier status update. Shows the PowerSupply24vValue reading,
            // with volt units, at the cursor.
            if (autoRoot == null)
                return;
            // The prefix, reading and units all come from localized resources.
            string units = Resources.GetString("Schematic_VoltUnits");
            ShowDetail(true, 0, Resources.GetString("Schematic_Plus24VPrefix") + autoRoot["PowerSupply24vValue"].InnerText + " " + units);
        }

        /// <summary>
        /// Reuses one popup, so size only matters on the first call. Any visible popup is hidden
        /// first. When doShow is true, the popup is centered on the cursor: a 200 by 80 popup has
        /// its corner placed 100 pixels left of and 40 above the cursor.
        /// </summary>
        private void ShowDetail(bool doShow, int size, string detail)
        {
            if (info == null)
                info = new ComponentInfo(true, size);
            if (info.Visible)
                info.Hide();
            if (doShow)
            {
                // Copies the cursor position so that Offset changes only the copy.
                Point p = new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
                p.Offset(-info.Width / 2, -info.Height / 2);
                info.Location = p;
                // The text is set on each call, even when the popup object is reused.
                info.SetText(detail);
                info.Display(true);
            }
        }

        /// <summary>
        /// Setting 0 (the open option) passes true to SOSetDumpValve, and Setting 1 passes false.
        /// </summary>
        private void dumpValve_Click(object sender, EventArgs e)
        {
            if (IsScanning())
                return;
            if (IsPlateInAutosampler()) return;
            // Scan and plate checks run first, as in the other motor and valve handlers.
            RadioParameterForm rpf = new RadioParameterForm(SampleOrganizerTopForm.HelpFile, "Troubleshooting_the_Sample_Manager_and_Organizer/sample_organizer_troubleshooting.htm");
            rpf.Prompt = Resources.GetString("SO_UnloadValveControl");
            rpf.Text = Resources.GetString("SO_UnloadValvePrompt");
            rpf.Option1 = Resources.GetString("SO_UnloadValveOpen");
            rpf.Option2 = Resources.GetString("SO_UnloadValveClose");
            // The dialog opens on the open option.
            rpf.Setting = 0;
            if (rpf.ShowDialog() == DialogResult.OK)
            {
                int setting = rpf.Setting;
                SMGlobals.Compat(iRemoteSM.Name).SOSetDumpValve ((setting == 0) ? true : false);
            }
        }

    } // End class SOSchematicForm
		#endregion

}
