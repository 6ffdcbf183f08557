/*
 * Shows a live schematic of an autosampler and lets the operator set its valves, lights, heaters,
 * trap valve and drip pump through small dialogs. The full constructor loads the state bitmaps,
 * builds the menu and toolbar, and hooks a RealtimeThread. That thread's poll callback fetches the
 * status XML from the remote interface, and its display callback parses the XML into every label,
 * LED and image. Polling is switched on in Activated and off in Deactivate, which also releases
 * interactive control and resets the autosampler. The last parsed status root is kept for the
 * detail popups, and most click handlers read the displayed text or image back to choose the
 * dialog's starting option before sending a command.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Resources;

using Talrelor.DALLENOR.Remote;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Forms;
using Talrelor.DALLENOR.CommonForms;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// The form inherits Offline and Exclusive from ConsoleForm, and the status handler sets both
	/// on every refresh.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class SMSchematicForm : ConsoleForm
	{
		/// <summary>
		/// Remote autosampler interface: the source of the status and configuration XML and the
		/// target of the valve, light, temperature and pump commands. It stays null with the
		/// parameterless constructor, and the poll checks for that.
		/// </summary>
		private Talrelor.DALLENOR.Remote.IRemoteSM iRemoteSM = null;
		/// <summary>
		/// Created only in the full constructor. Its EnableUpdates flag gates the status callbacks
		/// and is toggled by Activated, Deactivate and Dispose.
		/// </summary>
		private Talrelor.DALLENOR.RealtimeThread realtimeThread;
		/// <summary>
		/// Static, so the help path set by the most recently constructed instance is used by every
		/// instance's dialogs and by the F1 filter.
		/// </summary>
		private static string helpFile = "";
		private bool initialized = false;
		/// <summary>
		/// The popup reused by ShowDetail. infoSize records the size argument it was built with, so
		/// a request with another size rebuilds it.
		/// </summary>
		private ComponentInfo info = null;
		private int infoSize = 0;
		/// <summary>
		/// Root element of the most recent status document. It is kept so the detail popups can
		/// show raw readings between refreshes, and it is null until the first status arrives.
		/// </summary>
		private System.Xml.XmlNode autosamplerRoot;

		/// <summary>
		/// Holds designer-created components that are not controls, and is disposed only when
		/// disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Public. The status handler enables its Bioactive button and sets that button's image on
		/// each refresh.
		/// </summary>
		public ConsoleToolBar toolbar = null;
		private ConsoleLabel label26;
		private ConsoleLabel label25;
		private ConsoleLabel label23;
		private ConsoleLabel label13;
		private ConsoleLabel label12;
		private ConsoleLabel label11;
		private ConsoleLabel label10;
		private ConsoleLabel label9;
		private ConsoleLabel label7;
		private ConsoleLabel label6;
		private ConsoleLabel label4;
		private ConsoleLabel label3;
		private ConsoleLabel primaryA;
		private ConsoleLabel label2;
		private ConsoleLabel label24;
		private ConsoleLabel label1;
		private ConsoleLabel label8;
		private System.Windows.Forms.PictureBox pictureBox1;
		private ConsoleLabel label34;
		private ConsoleLabel washFullPercent;
		private ConsoleLabel sampleFullPercent;
		private ConsoleLabel sampleLocation;
		private ConsoleLabel pressureAssistValveState;
		private ConsoleLabel weakWashValveState;
		private ConsoleLabel washSelectValveState;
		private ConsoleLabel strongWashValveState;
		private PictureBox bubbleDetect;
		private ConsoleLabel label40;
		private ConsoleLabel label42;
		private ConsoleLabel columnHeaterPowerPercent;
		private ConsoleLabel label43;
		private PictureBox sampleLeakDetectState;
		private PictureBox columnLeakDetectState;
		private ConsoleLabel sampleHeaterPowerPercent;
		private PictureBox sampleOverTempState;
		private PictureBox doorOpenState;
		private PictureBox airFlowState;
		private ConsoleLabel sampleSyringeValveState;
		private ConsoleLabel injectionValveState;
		private Crownwood.DotNetMagic.Menus.MenuControl topMenu;
		private ConsolePanel schematicPanel;
		private ConsoleLabel loopSize;
		private ConsoleLabel strongWashName;
		private ConsoleLabel weakWashName;
		private ConsoleLabel samplePressure;
		private ConsoleLabel ambientTemp;
		private ConsoleLabel columnSerialNumber;
		private ConsoleLabel sampleTemp;
		private ConsoleLabel columnTemp;
		private ConsoleLabel sampleTempSetPoint;
		private ConsoleLabel columnTempSetPoint;
		private ConsoleStatusLED eCordPresentLED;
		private ConsoleStatusLED washSyringeHomeLED;
		private ConsoleStatusLED sampleSyringeHomeLED;
		private System.Windows.Forms.PictureBox chamberLight;
		private System.Windows.Forms.PictureBox spotLight;
		private System.Windows.Forms.PictureBox samplePressureDetail;
		private System.Windows.Forms.PictureBox sampleLeakDetectStateDetail;
		private System.Windows.Forms.PictureBox columnLeakDetectStateDetail;
		private ConsoleStatusLED dripControlStateLED;
		private System.Windows.Forms.PictureBox powerSupplyState;
		private System.Windows.Forms.PictureBox powerSupplyDetail;
		private ConsolePanel ledPanel;
		private ConsoleLabel autosamplerState;
		private ConsoleLabel power;
		private ConsoleStatusLED statusLed;
		private ConsoleStatusLED powerLed;
		private ConsoleLabel bsmLabel;
		private ConsoleLabel pumpLabel;
		private ConsoleLabel trappingValveState;
		private ConsoleLabel trappingValveLabel;
		private ConsoleLabel consoleLabel1;
		private SampleManagerTopForm sampleManagerTopForm;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;
		private ConsoleLabel extendedPiercingLabel;
		private ConsoleLabel autoDefrostLabel;
		/// <summary>
		/// Public picture of the BSM pump. The constructor shows it only when a BSM-type instrument
		/// is present, and clicking it sets the Globals page fields.
		/// </summary>
		public System.Windows.Forms.PictureBox VistaPump;
		/// <summary>
		/// Both flags are filled by CheckAutoDefrostEnabled from the configuration XML, and both
		/// must be true for the label to read Enabled.
		/// </summary>
		private bool autoDefrostEnabled;
		private bool hasAutoDefrost;

		/// <summary>
		/// The bitmaps are loaded once in the constructor, swapped into the picture boxes by the
		/// status handler, and disposed by this form in Dispose. The light click handlers compare
		/// Image by reference with lightOnBm, so these same instances must be the ones assigned.
		/// </summary>
		private Bitmap lightOnBm = null;
		private Bitmap lightOffBm = null;
		private Bitmap airFlowOnBm = null;
		private Bitmap airFlowOffBm = null;
		private Bitmap overTempOkBm = null;
		private Bitmap overTempErrorBm = null;
		private Bitmap bubbleDetectedBm = null;
		private Bitmap bubbleDetectOkBm = null;
		private Bitmap doorOpenBm = null;
		private Bitmap doorClosedBm = null;

		/// <summary>
		/// Read when the form is constructed. Only its HelpSubFile is used, to build the help path.
		/// </summary>
		private IdentityInfo identityInfo = Identity.Info();

		/// <summary>
		/// Builds only the controls. The remote, thread, toolbar, menu and bitmaps stay null, and
		/// any failure is logged instead of thrown.
		/// </summary>
		public SMSchematicForm()
		{
			try
			{
				InitializeComponent();
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}


		/// <summary>
		/// Any failure during setup is only logged, so the form can exist with fields such as
		/// realtimeThread or toolbar still null.
		/// </summary>
		public SMSchematicForm(SampleManagerTopForm smTopForm , Talrelor.DALLENOR.Remote.IRemoteSM iRemote)
		{
			try
			{
				// The controls must exist before the units, VistaPump and the labels below are
				// touched.
				InitializeComponent();
				ApplyResourcesPreferences();
				// The ".chm::" suffix lets topic paths be appended to the help file name in the
				// dialogs below.
				SMSchematicForm.helpFile = identityInfo.HelpSubFile + ".chm::";
				sampleManagerTopForm = smTopForm;
				loopSize.Units = Resources.GetString("SM_MicroLiters");
				// One localized percent sign is shared by the two heater-power readouts and the
				// two syringe-fill readouts.
				string percentUnit = Resources.GetString("SM_PercentSign");
				columnHeaterPowerPercent.Units = percentUnit;
				sampleHeaterPowerPercent.Units = percentUnit;
				sampleFullPercent.Units  = percentUnit;
				washFullPercent.Units = percentUnit;

				// Assigned before the realtime thread is hooked up, because the poll callback
				// reads this field.
				iRemoteSM = iRemote;

				// Every state bitmap is loaded from resources in the assembly named by ccm, each
				// with the same Point(0,0) argument.
				string ccm = "Talrelor.DALLENOR.CommonForms";
				this.lightOnBm = Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap(ccm,  "Talrelor.DALLENOR.Images.LightOn.gif",new Point(0,0));
				this.lightOffBm = Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap(ccm, "Talrelor.DALLENOR.Images.LightOff.gif",new Point(0,0));
				this.airFlowOnBm = Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap(ccm, "Talrelor.DALLENOR.Images.Airflow.gif",new Point(0,0));
				this.airFlowOffBm = Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap(ccm, "Talrelor.DALLENOR.Images.AirflowError.gif",new Point(0,0));
				this.overTempOkBm = Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap(ccm, "Talrelor.DALLENOR.Images.OverTemp.gif",new Point(0,0));
				this.overTempErrorBm = Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap(ccm, "Talrelor.DALLENOR.Images.OverTempError.gif",new Point(0,0));
				// The plain sensor image is the normal state, and the inactive variant loaded next
				// is used when a bubble is reported.
				this.bubbleDetectOkBm = Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap(ccm, "Talrelor.DALLENOR.Images.BubbleSensor.gif",new Point(0,0));
				this.bubbleDetectedBm = Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap(ccm, "Talrelor.DALLENOR.Images.BubbleSensorInactive.gif",new Point(0,0));
				this.doorOpenBm = Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap(ccm, "Talrelor.DALLENOR.Images.DoorOpen.gif",new Point(0,0));
				this.doorClosedBm = Crownwood.DotNetMagic.Common.ResourceHelper.LoadBitmap(ccm, "Talrelor.DALLENOR.Images.DoorClosed.gif",new Point(0,0));

				// AddMenu on the top form returns the menu it creates for this form, and that menu
				// is styled at the end of the constructor.
				topMenu = sampleManagerTopForm.AddMenu(this);
				// The toolbar must exist before the first refresh, because the status handler
				// enables its buttons and sets its images.
				toolbar = AddToolbar(this);

				// The BSM pump image and label appear only when either pump instrument is
				// installed, and pumpLabel is shown only when neither is.
				VistaPump.Visible = Globals.Remote.RemoteSystem.HasInstrument("ACQ-BSM") || Globals.Remote.RemoteSystem.HasInstrument("ACQ-nBSM");
				bsmLabel.Visible = Globals.Remote.RemoteSystem.HasInstrument("ACQ-BSM") || Globals.Remote.RemoteSystem.HasInstrument("ACQ-nBSM");
				pumpLabel.Visible = !(Globals.Remote.RemoteSystem.HasInstrument("ACQ-BSM") || Globals.Remote.RemoteSystem.HasInstrument("ACQ-nBSM"));

				// Handlers are attached here and removed in Dispose; updates stay off until the
				// form is activated.
				realtimeThread = new RealtimeThread(this);
				realtimeThread.DisplayStatusDataEvent += new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
				realtimeThread.RealTimeThreadEvent += new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);

				// Styling runs last, after topMenu exists.
				ConsoleStyles.ChangeBackground(this, BackgroundStyleType.Schematic);
				ConsoleStyles.ChangeBackground(topMenu, BackgroundStyleType.Schematic);
				ConsoleStyles.ChangeFont(topMenu, FontStyleType.Schematic);
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				// Updates are disabled before unhooking so no status callback reaches disposed
				// controls. realtimeThread is null when the constructor failed. Any exception is
				// swallowed.
				if (realtimeThread != null)
				{
					realtimeThread.EnableUpdates = false;
					realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
					realtimeThread.RealTimeThreadEvent -= new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
				}
				// components is created only by designer code, so the null check covers forms that
				// own no such components.
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				// base.Dispose runs before the bitmaps are freed, so the child picture boxes that
				// may still show them are disposed first.
				base.Dispose( disposing );
				if( disposing )
				{
					// Each cached bitmap is disposed here once. Entries left null by an early
					// constructor failure are skipped.
					foreach (Bitmap bm in new Bitmap[] { lightOnBm, lightOffBm, airFlowOnBm, airFlowOffBm, overTempOkBm, overTempErrorBm, bubbleDetectedBm, bubbleDetectOkBm, doorOpenBm, doorClosedBm })
						if (bm != null)
							bm.Dispose();
				}
			}
			catch(Exception)
			{
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSchematicForm));
			this.loopSize = new ConsoleLabel();
			this.samplePressure = new ConsoleLabel();
			this.ambientTemp = new ConsoleLabel();
			this.columnSerialNumber = new ConsoleLabel();
			this.label26 = new ConsoleLabel();
			this.eCordPresentLED = new ConsoleStatusLED();
			this.label25 = new ConsoleLabel();
			this.label23 = new ConsoleLabel();
			this.washSyringeHomeLED = new ConsoleStatusLED();
			this.sampleSyringeHomeLED = new ConsoleStatusLED();
			this.sampleTemp = new ConsoleLabel();
			this.columnTemp = new ConsoleLabel();
			this.sampleTempSetPoint = new ConsoleLabel();
			this.columnTempSetPoint = new ConsoleLabel();
			this.label13 = new ConsoleLabel();
			this.label12 = new ConsoleLabel();
			this.label11 = new ConsoleLabel();
			this.bsmLabel = new ConsoleLabel();
			this.label10 = new ConsoleLabel();
			this.label9 = new ConsoleLabel();
			this.label7 = new ConsoleLabel();
			this.label6 = new ConsoleLabel();
			this.sampleLeakDetectState = new System.Windows.Forms.PictureBox();
			this.columnLeakDetectState = new System.Windows.Forms.PictureBox();
			this.label4 = new ConsoleLabel();
			this.label3 = new ConsoleLabel();
			this.primaryA = new ConsoleLabel();
			this.label2 = new ConsoleLabel();
			this.label24 = new ConsoleLabel();
			this.label1 = new ConsoleLabel();
			this.strongWashName = new ConsoleLabel();
			this.weakWashName = new ConsoleLabel();
			this.label8 = new ConsoleLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label34 = new ConsoleLabel();
			this.chamberLight = new System.Windows.Forms.PictureBox();
			this.spotLight = new System.Windows.Forms.PictureBox();
			this.dripControlStateLED = new ConsoleStatusLED();
			this.washFullPercent = new ConsoleLabel();
			this.sampleFullPercent = new ConsoleLabel();
			this.sampleLocation = new ConsoleLabel();
			this.pressureAssistValveState = new ConsoleLabel();
			this.weakWashValveState = new ConsoleLabel();
			this.washSelectValveState = new ConsoleLabel();
			this.strongWashValveState = new ConsoleLabel();
			this.injectionValveState = new ConsoleLabel();
			this.bubbleDetect = new System.Windows.Forms.PictureBox();
			this.label40 = new ConsoleLabel();
			this.sampleSyringeValveState = new ConsoleLabel();
			this.label42 = new ConsoleLabel();
			this.columnHeaterPowerPercent = new ConsoleLabel();
			this.label43 = new ConsoleLabel();
			this.sampleHeaterPowerPercent = new ConsoleLabel();
			this.sampleOverTempState = new System.Windows.Forms.PictureBox();
			this.doorOpenState = new System.Windows.Forms.PictureBox();
			this.airFlowState = new System.Windows.Forms.PictureBox();
			this.VistaPump = new System.Windows.Forms.PictureBox();
			this.schematicPanel = new ConsolePanel();
			this.autoDefrostLabel = new ConsoleLabel();
			this.extendedPiercingLabel = new ConsoleLabel();
			this.consoleLabel1 = new ConsoleLabel();
			this.trappingValveLabel = new ConsoleLabel();
			this.trappingValveState = new ConsoleLabel();
			this.pumpLabel = new ConsoleLabel();
			this.columnLeakDetectStateDetail = new System.Windows.Forms.PictureBox();
			this.sampleLeakDetectStateDetail = new System.Windows.Forms.PictureBox();
			this.samplePressureDetail = new System.Windows.Forms.PictureBox();
			this.powerSupplyDetail = new System.Windows.Forms.PictureBox();
			this.powerSupplyState = new System.Windows.Forms.PictureBox();
			this.ledPanel = new ConsolePanel();
			this.autosamplerState = new ConsoleLabel();
			this.power = new ConsoleLabel();
			this.powerLed = new ConsoleStatusLED();
			this.statusLed = new ConsoleStatusLED();
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			((System.ComponentModel.ISupportInitialize)(this.loopSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.samplePressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ambientTemp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnSerialNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eCordPresentLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.washSyringeHomeLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleSyringeHomeLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleTemp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnTemp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleTempSetPoint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnTempSetPoint)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsmLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleLeakDetectState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnLeakDetectState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.primaryA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.strongWashName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.weakWashName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chamberLight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spotLight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dripControlStateLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.washFullPercent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleFullPercent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleLocation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureAssistValveState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.weakWashValveState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.washSelectValveState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.strongWashValveState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.injectionValveState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bubbleDetect)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleSyringeValveState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnHeaterPowerPercent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleHeaterPowerPercent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleOverTempState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doorOpenState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.airFlowState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VistaPump)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.schematicPanel)).BeginInit();
			this.schematicPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.autoDefrostLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.extendedPiercingLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trappingValveLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trappingValveState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pumpLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnLeakDetectStateDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleLeakDetectStateDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.samplePressureDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.powerSupplyDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.powerSupplyState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPanel)).BeginInit();
			this.ledPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.autosamplerState)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.power)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.powerLed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// loopSize
			// 
			this.loopSize.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.loopSize.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.loopSize.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.loopSize.DecimalPlaces = -1;
			this.loopSize.Exclusive = false;
			this.loopSize.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.loopSize.ForeColor = System.Drawing.Color.Navy;
			this.loopSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.loopSize, "loopSize");
			this.loopSize.Name = "loopSize";
			this.loopSize.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.loopSize.Offline = false;
			this.loopSize.TabIndex = 333;
			this.loopSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.loopSize.WordWrap = false;
			// 
			// samplePressure
			// 
			this.samplePressure.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.samplePressure.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.samplePressure.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.samplePressure.DecimalPlaces = -1;
			this.samplePressure.Exclusive = false;
			this.samplePressure.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.samplePressure.ForeColor = System.Drawing.Color.Navy;
			this.samplePressure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.samplePressure, "samplePressure");
			this.samplePressure.Name = "samplePressure";
			this.samplePressure.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.samplePressure.Offline = false;
			this.samplePressure.TabIndex = 332;
			this.samplePressure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.samplePressure.WordWrap = false;
			// 
			// ambientTemp
			// 
			this.ambientTemp.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.ambientTemp.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.ambientTemp.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.ambientTemp.DecimalPlaces = 1;
			this.ambientTemp.Exclusive = false;
			this.ambientTemp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.ambientTemp.ForeColor = System.Drawing.Color.Navy;
			this.ambientTemp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.ambientTemp, "ambientTemp");
			this.ambientTemp.Name = "ambientTemp";
			this.ambientTemp.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.ambientTemp.Offline = false;
			this.ambientTemp.TabIndex = 331;
			this.ambientTemp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.ambientTemp.WordWrap = false;
			// 
			// columnSerialNumber
			// 
			this.columnSerialNumber.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.columnSerialNumber.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.columnSerialNumber.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.columnSerialNumber.DecimalPlaces = -1;
			this.columnSerialNumber.Exclusive = false;
			this.columnSerialNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.columnSerialNumber.ForeColor = System.Drawing.Color.Navy;
			this.columnSerialNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.columnSerialNumber, "columnSerialNumber");
			this.columnSerialNumber.Name = "columnSerialNumber";
			this.columnSerialNumber.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.columnSerialNumber.Offline = false;
			this.columnSerialNumber.TabIndex = 329;
			this.columnSerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.columnSerialNumber.WordWrap = false;
			// 
			// label26
			// 
			this.label26.BackColor = System.Drawing.Color.FromArgb(186, 202, 222);
			this.label26.ConsoleBackStyle = BackgroundStyleType.Hardware;
			this.label26.ConsoleFontStyle = FontStyleType.SchematicSmallLabel;
			this.label26.DecimalPlaces = -1;
			this.label26.Exclusive = false;
			this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label26.ForeColor = System.Drawing.Color.Black;
			this.label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label26, "label26");
			this.label26.Name = "label26";
			this.label26.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label26.Offline = false;
			this.label26.TabIndex = 328;
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label26.WordWrap = false;
			// 
			// eCordPresentLED
			// 
			this.eCordPresentLED.BackColor = System.Drawing.Color.FromArgb(186, 202, 222);
			resources.ApplyResources(this.eCordPresentLED, "eCordPresentLED");
			this.eCordPresentLED.Mode = LED.Mode.OFF;
			this.eCordPresentLED.Name = "eCordPresentLED";
			this.eCordPresentLED.TabIndex = 327;
			// 
			// label25
			// 
			this.label25.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.label25.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.label25.ConsoleFontStyle = FontStyleType.SchematicSmallLabel;
			this.label25.DecimalPlaces = -1;
			this.label25.Exclusive = false;
			this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label25.ForeColor = System.Drawing.Color.Black;
			this.label25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label25, "label25");
			this.label25.Name = "label25";
			this.label25.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label25.Offline = false;
			this.label25.TabIndex = 326;
			this.label25.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label25.WordWrap = false;
			// 
			// label23
			// 
			this.label23.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.label23.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.label23.ConsoleFontStyle = FontStyleType.SchematicSmallLabel;
			this.label23.DecimalPlaces = -1;
			this.label23.Exclusive = false;
			this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label23.ForeColor = System.Drawing.Color.Black;
			this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label23, "label23");
			this.label23.Name = "label23";
			this.label23.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label23.Offline = false;
			this.label23.TabIndex = 325;
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label23.WordWrap = false;
			// 
			// washSyringeHomeLED
			// 
			resources.ApplyResources(this.washSyringeHomeLED, "washSyringeHomeLED");
			this.washSyringeHomeLED.Mode = LED.Mode.OFF;
			this.washSyringeHomeLED.Name = "washSyringeHomeLED";
			this.washSyringeHomeLED.TabIndex = 324;
			// 
			// sampleSyringeHomeLED
			// 
			resources.ApplyResources(this.sampleSyringeHomeLED, "sampleSyringeHomeLED");
			this.sampleSyringeHomeLED.Mode = LED.Mode.OFF;
			this.sampleSyringeHomeLED.Name = "sampleSyringeHomeLED";
			this.sampleSyringeHomeLED.TabIndex = 323;
			// 
			// sampleTemp
			// 
			this.sampleTemp.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.sampleTemp.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.sampleTemp.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.sampleTemp.DecimalPlaces = 1;
			this.sampleTemp.Exclusive = false;
			this.sampleTemp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.sampleTemp.ForeColor = System.Drawing.Color.Navy;
			this.sampleTemp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.sampleTemp, "sampleTemp");
			this.sampleTemp.Name = "sampleTemp";
			this.sampleTemp.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.sampleTemp.Offline = false;
			this.sampleTemp.TabIndex = 322;
			this.sampleTemp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.sampleTemp.WordWrap = false;
			// 
			// columnTemp
			// 
			this.columnTemp.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.columnTemp.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.columnTemp.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.columnTemp.DecimalPlaces = 1;
			this.columnTemp.Exclusive = false;
			this.columnTemp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.columnTemp.ForeColor = System.Drawing.Color.Navy;
			this.columnTemp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.columnTemp, "columnTemp");
			this.columnTemp.Name = "columnTemp";
			this.columnTemp.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.columnTemp.Offline = false;
			this.columnTemp.TabIndex = 321;
			this.columnTemp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.columnTemp.WordWrap = false;
			// 
			// sampleTempSetPoint
			// 
			this.sampleTempSetPoint.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.sampleTempSetPoint.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.sampleTempSetPoint.ConsoleFontStyle = FontStyleType.SchematicLink;
			this.sampleTempSetPoint.Cursor = System.Windows.Forms.Cursors.Hand;
			this.sampleTempSetPoint.DecimalPlaces = 1;
			this.sampleTempSetPoint.Exclusive = false;
			this.sampleTempSetPoint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.sampleTempSetPoint.ForeColor = System.Drawing.Color.Blue;
			this.sampleTempSetPoint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.sampleTempSetPoint, "sampleTempSetPoint");
			this.sampleTempSetPoint.Name = "sampleTempSetPoint";
			this.sampleTempSetPoint.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.sampleTempSetPoint.Offline = false;
			this.sampleTempSetPoint.TabIndex = 320;
			this.sampleTempSetPoint.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.sampleTempSetPoint.WordWrap = false;
			this.sampleTempSetPoint.Click += new System.EventHandler(this.sampleTemp_Click);
			// 
			// columnTempSetPoint
			// 
			this.columnTempSetPoint.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.columnTempSetPoint.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.columnTempSetPoint.ConsoleFontStyle = FontStyleType.SchematicLink;
			this.columnTempSetPoint.Cursor = System.Windows.Forms.Cursors.Hand;
			this.columnTempSetPoint.DecimalPlaces = 1;
			this.columnTempSetPoint.Exclusive = false;
			this.columnTempSetPoint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.columnTempSetPoint.ForeColor = System.Drawing.Color.Blue;
			this.columnTempSetPoint.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.columnTempSetPoint, "columnTempSetPoint");
			this.columnTempSetPoint.Name = "columnTempSetPoint";
			this.columnTempSetPoint.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.columnTempSetPoint.Offline = false;
			this.columnTempSetPoint.TabIndex = 319;
			this.columnTempSetPoint.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.columnTempSetPoint.WordWrap = false;
			this.columnTempSetPoint.Click += new System.EventHandler(this.columnTemp_Click);
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.FromArgb(186, 202, 222);
			this.label13.ConsoleBackStyle = BackgroundStyleType.Hardware;
			this.label13.ConsoleFontStyle = FontStyleType.SchematicSmallLabel;
			this.label13.DecimalPlaces = -1;
			this.label13.Exclusive = false;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label13.ForeColor = System.Drawing.Color.Black;
			this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			this.label13.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label13.Offline = false;
			this.label13.TabIndex = 314;
			this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label13.WordWrap = false;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.FromArgb(186, 202, 222);
			this.label12.ConsoleBackStyle = BackgroundStyleType.Hardware;
			this.label12.ConsoleFontStyle = FontStyleType.SchematicSmallLabel;
			this.label12.DecimalPlaces = -1;
			this.label12.Exclusive = false;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label12.ForeColor = System.Drawing.Color.Black;
			this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			this.label12.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label12.Offline = false;
			this.label12.TabIndex = 313;
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label12.WordWrap = false;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.FromArgb(186, 202, 222);
			this.label11.ConsoleBackStyle = BackgroundStyleType.Hardware;
			this.label11.ConsoleFontStyle = FontStyleType.SchematicSmallLabel;
			this.label11.DecimalPlaces = -1;
			this.label11.Exclusive = false;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label11.ForeColor = System.Drawing.Color.Black;
			this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			this.label11.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label11.Offline = false;
			this.label11.TabIndex = 312;
			this.label11.WordWrap = false;
			// 
			// bsmLabel
			// 
			this.bsmLabel.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.bsmLabel.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.bsmLabel.ConsoleFontStyle = FontStyleType.SchematicLabel;
			this.bsmLabel.DecimalPlaces = -1;
			this.bsmLabel.Exclusive = false;
			this.bsmLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.bsmLabel.ForeColor = System.Drawing.Color.Navy;
			this.bsmLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.bsmLabel, "bsmLabel");
			this.bsmLabel.Name = "bsmLabel";
			this.bsmLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.bsmLabel.Offline = false;
			this.bsmLabel.TabIndex = 311;
			this.bsmLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.bsmLabel.WordWrap = false;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.label10.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.label10.ConsoleFontStyle = FontStyleType.SchematicLabel;
			this.label10.DecimalPlaces = -1;
			this.label10.Exclusive = false;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label10.ForeColor = System.Drawing.Color.Navy;
			this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			this.label10.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label10.Offline = false;
			this.label10.TabIndex = 310;
			this.label10.WordWrap = false;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.label9.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.label9.ConsoleFontStyle = FontStyleType.SchematicLabel;
			this.label9.DecimalPlaces = -1;
			this.label9.Exclusive = false;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label9.ForeColor = System.Drawing.Color.Navy;
			this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			this.label9.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label9.Offline = false;
			this.label9.TabIndex = 309;
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label9.WordWrap = false;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.label7.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.label7.ConsoleFontStyle = FontStyleType.SchematicLabel;
			this.label7.DecimalPlaces = -1;
			this.label7.Exclusive = false;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label7.ForeColor = System.Drawing.Color.Navy;
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			this.label7.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label7.Offline = false;
			this.label7.TabIndex = 308;
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.label7.WordWrap = false;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.label6.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.label6.ConsoleFontStyle = FontStyleType.SchematicLabel;
			this.label6.DecimalPlaces = -1;
			this.label6.Exclusive = false;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label6.ForeColor = System.Drawing.Color.Navy;
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.label6.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label6.Offline = false;
			this.label6.TabIndex = 307;
			this.label6.WordWrap = false;
			// 
			// sampleLeakDetectState
			// 
			this.sampleLeakDetectState.Cursor = System.Windows.Forms.Cursors.Hand;
			this.sampleLeakDetectState.Image = ((System.Drawing.Image)(resources.GetObject("sampleLeakDetectState.Image")));
			this.sampleLeakDetectState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.sampleLeakDetectState, "sampleLeakDetectState");
			this.sampleLeakDetectState.Name = "sampleLeakDetectState";
			this.sampleLeakDetectState.TabIndex = 305;
			this.sampleLeakDetectState.TabStop = false;
			this.sampleLeakDetectState.Visible = false;
			// 
			// columnLeakDetectState
			// 
			this.columnLeakDetectState.Cursor = System.Windows.Forms.Cursors.Hand;
			this.columnLeakDetectState.Image = ((System.Drawing.Image)(resources.GetObject("columnLeakDetectState.Image")));
			this.columnLeakDetectState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.columnLeakDetectState, "columnLeakDetectState");
			this.columnLeakDetectState.Name = "columnLeakDetectState";
			this.columnLeakDetectState.TabIndex = 303;
			this.columnLeakDetectState.TabStop = false;
			this.columnLeakDetectState.Visible = false;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.label4.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.label4.ConsoleFontStyle = FontStyleType.SchematicLabel;
			this.label4.DecimalPlaces = -1;
			this.label4.Exclusive = false;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label4.ForeColor = System.Drawing.Color.Navy;
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.label4.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label4.Offline = false;
			this.label4.TabIndex = 302;
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label4.WordWrap = false;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.FromArgb(186, 202, 222);
			this.label3.ConsoleBackStyle = BackgroundStyleType.Hardware;
			this.label3.ConsoleFontStyle = FontStyleType.SchematicSmallLabel;
			this.label3.DecimalPlaces = -1;
			this.label3.Exclusive = false;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.label3.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label3.Offline = false;
			this.label3.TabIndex = 301;
			this.label3.WordWrap = false;
			// 
			// primaryA
			// 
			this.primaryA.BackColor = System.Drawing.Color.FromArgb(186, 202, 222);
			this.primaryA.ConsoleBackStyle = BackgroundStyleType.Hardware;
			this.primaryA.ConsoleFontStyle = FontStyleType.SchematicSmallLabel;
			this.primaryA.DecimalPlaces = -1;
			this.primaryA.Exclusive = false;
			this.primaryA.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.primaryA.ForeColor = System.Drawing.Color.Black;
			this.primaryA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.primaryA, "primaryA");
			this.primaryA.Name = "primaryA";
			this.primaryA.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.primaryA.Offline = false;
			this.primaryA.TabIndex = 300;
			this.primaryA.WordWrap = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.label2.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.label2.ConsoleFontStyle = FontStyleType.SchematicLabel;
			this.label2.DecimalPlaces = -1;
			this.label2.Exclusive = false;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label2.ForeColor = System.Drawing.Color.Navy;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.label2.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label2.Offline = false;
			this.label2.TabIndex = 299;
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label2.WordWrap = false;
			// 
			// label24
			// 
			this.label24.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.label24.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.label24.ConsoleFontStyle = FontStyleType.SchematicLabel;
			this.label24.DecimalPlaces = -1;
			this.label24.Exclusive = false;
			this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label24.ForeColor = System.Drawing.Color.Navy;
			this.label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			this.label24.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label24.Offline = false;
			this.label24.TabIndex = 298;
			this.label24.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.label24.WordWrap = false;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.label1.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.label1.ConsoleFontStyle = FontStyleType.SchematicLabel;
			this.label1.DecimalPlaces = -1;
			this.label1.Exclusive = false;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label1.ForeColor = System.Drawing.Color.Navy;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.label1.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label1.Offline = false;
			this.label1.TabIndex = 297;
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label1.WordWrap = false;
			// 
			// strongWashName
			// 
			this.strongWashName.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.strongWashName.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.strongWashName.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.strongWashName.DecimalPlaces = -1;
			this.strongWashName.Exclusive = false;
			this.strongWashName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.strongWashName.ForeColor = System.Drawing.Color.Navy;
			this.strongWashName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.strongWashName, "strongWashName");
			this.strongWashName.Name = "strongWashName";
			this.strongWashName.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.strongWashName.Offline = false;
			this.strongWashName.TabIndex = 296;
			this.strongWashName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.strongWashName.WordWrap = false;
			// 
			// weakWashName
			// 
			this.weakWashName.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.weakWashName.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.weakWashName.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.weakWashName.DecimalPlaces = -1;
			this.weakWashName.Exclusive = false;
			this.weakWashName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.weakWashName.ForeColor = System.Drawing.Color.Navy;
			this.weakWashName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.weakWashName, "weakWashName");
			this.weakWashName.Name = "weakWashName";
			this.weakWashName.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.weakWashName.Offline = false;
			this.weakWashName.TabIndex = 295;
			this.weakWashName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.weakWashName.WordWrap = false;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.label8.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.label8.ConsoleFontStyle = FontStyleType.SchematicLabel;
			this.label8.DecimalPlaces = -1;
			this.label8.Exclusive = false;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label8.ForeColor = System.Drawing.Color.Navy;
			this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			this.label8.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label8.Offline = false;
			this.label8.TabIndex = 294;
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label8.WordWrap = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabIndex = 293;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			// 
			// label34
			// 
			this.label34.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.label34.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.label34.ConsoleFontStyle = FontStyleType.SchematicSmallLabel;
			this.label34.DecimalPlaces = -1;
			this.label34.Exclusive = false;
			this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F);
			this.label34.ForeColor = System.Drawing.Color.Black;
			this.label34.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label34, "label34");
			this.label34.Name = "label34";
			this.label34.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label34.Offline = false;
			this.label34.TabIndex = 334;
			this.label34.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label34.WordWrap = false;
			// 
			// chamberLight
			// 
			this.chamberLight.BackColor = System.Drawing.Color.FromArgb(186, 202, 222);
			this.chamberLight.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chamberLight.Image = ((System.Drawing.Image)(resources.GetObject("chamberLight.Image")));
			this.chamberLight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.chamberLight, "chamberLight");
			this.chamberLight.Name = "chamberLight";
			this.chamberLight.TabIndex = 335;
			this.chamberLight.TabStop = false;
			this.chamberLight.Click += new System.EventHandler(this.chamberLight_Click);
			// 
			// spotLight
			// 
			this.spotLight.BackColor = System.Drawing.Color.FromArgb(186, 202, 222);
			this.spotLight.Cursor = System.Windows.Forms.Cursors.Hand;
			this.spotLight.Image = ((System.Drawing.Image)(resources.GetObject("spotLight.Image")));
			this.spotLight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.spotLight, "spotLight");
			this.spotLight.Name = "spotLight";
			this.spotLight.TabIndex = 336;
			this.spotLight.TabStop = false;
			this.spotLight.Click += new System.EventHandler(this.spotLight_Click);
			// 
			// dripControlStateLED
			// 
			this.dripControlStateLED.BackColor = System.Drawing.Color.FromArgb(186, 202, 222);
			this.dripControlStateLED.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.dripControlStateLED, "dripControlStateLED");
			this.dripControlStateLED.Mode = LED.Mode.OFF;
			this.dripControlStateLED.Name = "dripControlStateLED";
			this.dripControlStateLED.TabIndex = 337;
			this.dripControlStateLED.Click += new System.EventHandler(this.dripControlStateLED_Click);
			// 
			// washFullPercent
			// 
			this.washFullPercent.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.washFullPercent.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.washFullPercent.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.washFullPercent.Cursor = System.Windows.Forms.Cursors.Default;
			this.washFullPercent.DecimalPlaces = -1;
			this.washFullPercent.Exclusive = false;
			this.washFullPercent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.washFullPercent.ForeColor = System.Drawing.Color.Navy;
			this.washFullPercent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.washFullPercent, "washFullPercent");
			this.washFullPercent.Name = "washFullPercent";
			this.washFullPercent.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.washFullPercent.Offline = false;
			this.washFullPercent.TabIndex = 338;
			this.washFullPercent.WordWrap = false;
			// 
			// sampleFullPercent
			// 
			this.sampleFullPercent.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.sampleFullPercent.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.sampleFullPercent.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.sampleFullPercent.Cursor = System.Windows.Forms.Cursors.Default;
			this.sampleFullPercent.DecimalPlaces = -1;
			this.sampleFullPercent.Exclusive = false;
			this.sampleFullPercent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.sampleFullPercent.ForeColor = System.Drawing.Color.Navy;
			this.sampleFullPercent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.sampleFullPercent, "sampleFullPercent");
			this.sampleFullPercent.Name = "sampleFullPercent";
			this.sampleFullPercent.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.sampleFullPercent.Offline = false;
			this.sampleFullPercent.TabIndex = 339;
			this.sampleFullPercent.WordWrap = false;
			// 
			// sampleLocation
			// 
			this.sampleLocation.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.sampleLocation.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.sampleLocation.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.sampleLocation.DecimalPlaces = -1;
			this.sampleLocation.Exclusive = false;
			this.sampleLocation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.sampleLocation.ForeColor = System.Drawing.Color.Navy;
			this.sampleLocation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.sampleLocation, "sampleLocation");
			this.sampleLocation.Name = "sampleLocation";
			this.sampleLocation.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.sampleLocation.Offline = false;
			this.sampleLocation.TabIndex = 344;
			this.sampleLocation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.sampleLocation.WordWrap = false;
			// 
			// pressureAssistValveState
			// 
			this.pressureAssistValveState.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.pressureAssistValveState.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.pressureAssistValveState.ConsoleFontStyle = FontStyleType.SchematicSmallLink;
			this.pressureAssistValveState.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pressureAssistValveState.DecimalPlaces = -1;
			this.pressureAssistValveState.Exclusive = false;
			this.pressureAssistValveState.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.pressureAssistValveState.ForeColor = System.Drawing.Color.Blue;
			this.pressureAssistValveState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pressureAssistValveState, "pressureAssistValveState");
			this.pressureAssistValveState.Name = "pressureAssistValveState";
			this.pressureAssistValveState.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.pressureAssistValveState.Offline = false;
			this.pressureAssistValveState.TabIndex = 345;
			this.pressureAssistValveState.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.pressureAssistValveState.WordWrap = false;
			this.pressureAssistValveState.Click += new System.EventHandler(this.pressureAssistValveState_Click);
			// 
			// weakWashValveState
			// 
			this.weakWashValveState.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.weakWashValveState.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.weakWashValveState.ConsoleFontStyle = FontStyleType.SchematicSmallLink;
			this.weakWashValveState.Cursor = System.Windows.Forms.Cursors.Hand;
			this.weakWashValveState.DecimalPlaces = -1;
			this.weakWashValveState.Exclusive = false;
			this.weakWashValveState.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.weakWashValveState.ForeColor = System.Drawing.Color.Blue;
			this.weakWashValveState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.weakWashValveState, "weakWashValveState");
			this.weakWashValveState.Name = "weakWashValveState";
			this.weakWashValveState.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.weakWashValveState.Offline = false;
			this.weakWashValveState.TabIndex = 346;
			this.weakWashValveState.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.weakWashValveState.WordWrap = false;
			this.weakWashValveState.Click += new System.EventHandler(this.weakWashValveState_Click);
			// 
			// washSelectValveState
			// 
			this.washSelectValveState.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.washSelectValveState.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.washSelectValveState.ConsoleFontStyle = FontStyleType.SchematicSmallLink;
			this.washSelectValveState.Cursor = System.Windows.Forms.Cursors.Hand;
			this.washSelectValveState.DecimalPlaces = -1;
			this.washSelectValveState.Exclusive = false;
			this.washSelectValveState.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.washSelectValveState.ForeColor = System.Drawing.Color.Blue;
			this.washSelectValveState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.washSelectValveState, "washSelectValveState");
			this.washSelectValveState.Name = "washSelectValveState";
			this.washSelectValveState.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.washSelectValveState.Offline = false;
			this.washSelectValveState.TabIndex = 347;
			this.washSelectValveState.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.washSelectValveState.WordWrap = false;
			this.washSelectValveState.Click += new System.EventHandler(this.washSelectValveState_Click);
			// 
			// strongWashValveState
			// 
			this.strongWashValveState.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.strongWashValveState.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.strongWashValveState.ConsoleFontStyle = FontStyleType.SchematicSmallLink;
			this.strongWashValveState.Cursor = System.Windows.Forms.Cursors.Hand;
			this.strongWashValveState.DecimalPlaces = -1;
			this.strongWashValveState.Exclusive = false;
			this.strongWashValveState.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.strongWashValveState.ForeColor = System.Drawing.Color.Blue;
			this.strongWashValveState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.strongWashValveState, "strongWashValveState");
			this.strongWashValveState.Name = "strongWashValveState";
			this.strongWashValveState.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.strongWashValveState.Offline = false;
			this.strongWashValveState.TabIndex = 348;
			this.strongWashValveState.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.strongWashValveState.WordWrap = false;
			this.strongWashValveState.Click += new System.EventHandler(this.strongWashValveState_Click);
			// 
			// injectionValveState
			// 
			this.injectionValveState.BackColor = System.Drawing.Color.FromArgb(255, 255, 206);
			this.injectionValveState.ConsoleBackStyle = BackgroundStyleType.Valve;
			this.injectionValveState.ConsoleFontStyle = FontStyleType.SchematicLink;
			this.injectionValveState.Cursor = System.Windows.Forms.Cursors.Hand;
			this.injectionValveState.DecimalPlaces = -1;
			this.injectionValveState.Exclusive = false;
			this.injectionValveState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.injectionValveState.ForeColor = System.Drawing.Color.Blue;
			this.injectionValveState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.injectionValveState, "injectionValveState");
			this.injectionValveState.Name = "injectionValveState";
			this.injectionValveState.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.injectionValveState.Offline = false;
			this.injectionValveState.TabIndex = 355;
			this.injectionValveState.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.injectionValveState.WordWrap = false;
			this.injectionValveState.Click += new System.EventHandler(this.injectionValveState_Click);
			// 
			// bubbleDetect
			// 
			this.bubbleDetect.Cursor = System.Windows.Forms.Cursors.Default;
			this.bubbleDetect.Image = ((System.Drawing.Image)(resources.GetObject("bubbleDetect.Image")));
			this.bubbleDetect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.bubbleDetect, "bubbleDetect");
			this.bubbleDetect.Name = "bubbleDetect";
			this.bubbleDetect.TabIndex = 356;
			this.bubbleDetect.TabStop = false;
			// 
			// label40
			// 
			this.label40.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.label40.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.label40.ConsoleFontStyle = FontStyleType.SchematicLabel;
			this.label40.DecimalPlaces = -1;
			this.label40.Exclusive = false;
			this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.label40.ForeColor = System.Drawing.Color.Navy;
			this.label40.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label40, "label40");
			this.label40.Name = "label40";
			this.label40.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label40.Offline = false;
			this.label40.TabIndex = 357;
			this.label40.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.label40.WordWrap = false;
			// 
			// sampleSyringeValveState
			// 
			this.sampleSyringeValveState.BackColor = System.Drawing.Color.FromArgb(255, 255, 206);
			this.sampleSyringeValveState.ConsoleBackStyle = BackgroundStyleType.Valve;
			this.sampleSyringeValveState.ConsoleFontStyle = FontStyleType.SchematicSmallLink;
			this.sampleSyringeValveState.Cursor = System.Windows.Forms.Cursors.Hand;
			this.sampleSyringeValveState.DecimalPlaces = -1;
			this.sampleSyringeValveState.Exclusive = false;
			this.sampleSyringeValveState.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.sampleSyringeValveState.ForeColor = System.Drawing.Color.Blue;
			this.sampleSyringeValveState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.sampleSyringeValveState, "sampleSyringeValveState");
			this.sampleSyringeValveState.Name = "sampleSyringeValveState";
			this.sampleSyringeValveState.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.sampleSyringeValveState.Offline = false;
			this.sampleSyringeValveState.TabIndex = 358;
			this.sampleSyringeValveState.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.sampleSyringeValveState.WordWrap = false;
			this.sampleSyringeValveState.Click += new System.EventHandler(this.sampleSyringeValveState_Click);
			// 
			// label42
			// 
			this.label42.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.label42.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.label42.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.label42.DecimalPlaces = -1;
			this.label42.Exclusive = false;
			this.label42.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label42.ForeColor = System.Drawing.Color.Navy;
			this.label42.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label42, "label42");
			this.label42.Name = "label42";
			this.label42.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label42.Offline = false;
			this.label42.TabIndex = 360;
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label42.WordWrap = false;
			// 
			// columnHeaterPowerPercent
			// 
			this.columnHeaterPowerPercent.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.columnHeaterPowerPercent.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.columnHeaterPowerPercent.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.columnHeaterPowerPercent.Cursor = System.Windows.Forms.Cursors.Default;
			this.columnHeaterPowerPercent.DecimalPlaces = -1;
			this.columnHeaterPowerPercent.Exclusive = false;
			this.columnHeaterPowerPercent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.columnHeaterPowerPercent.ForeColor = System.Drawing.Color.Navy;
			this.columnHeaterPowerPercent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.columnHeaterPowerPercent, "columnHeaterPowerPercent");
			this.columnHeaterPowerPercent.Name = "columnHeaterPowerPercent";
			this.columnHeaterPowerPercent.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.columnHeaterPowerPercent.Offline = false;
			this.columnHeaterPowerPercent.TabIndex = 359;
			this.columnHeaterPowerPercent.WordWrap = false;
			// 
			// label43
			// 
			this.label43.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.label43.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.label43.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.label43.DecimalPlaces = -1;
			this.label43.Exclusive = false;
			this.label43.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label43.ForeColor = System.Drawing.Color.Navy;
			this.label43.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label43, "label43");
			this.label43.Name = "label43";
			this.label43.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.label43.Offline = false;
			this.label43.TabIndex = 362;
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label43.WordWrap = false;
			// 
			// sampleHeaterPowerPercent
			// 
			this.sampleHeaterPowerPercent.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.sampleHeaterPowerPercent.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.sampleHeaterPowerPercent.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.sampleHeaterPowerPercent.Cursor = System.Windows.Forms.Cursors.Default;
			this.sampleHeaterPowerPercent.DecimalPlaces = -1;
			this.sampleHeaterPowerPercent.Exclusive = false;
			this.sampleHeaterPowerPercent.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.sampleHeaterPowerPercent.ForeColor = System.Drawing.Color.Navy;
			this.sampleHeaterPowerPercent.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.sampleHeaterPowerPercent, "sampleHeaterPowerPercent");
			this.sampleHeaterPowerPercent.Name = "sampleHeaterPowerPercent";
			this.sampleHeaterPowerPercent.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.sampleHeaterPowerPercent.Offline = false;
			this.sampleHeaterPowerPercent.TabIndex = 361;
			this.sampleHeaterPowerPercent.WordWrap = false;
			// 
			// sampleOverTempState
			// 
			this.sampleOverTempState.Cursor = System.Windows.Forms.Cursors.Default;
			this.sampleOverTempState.Image = ((System.Drawing.Image)(resources.GetObject("sampleOverTempState.Image")));
			this.sampleOverTempState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.sampleOverTempState, "sampleOverTempState");
			this.sampleOverTempState.Name = "sampleOverTempState";
			this.sampleOverTempState.TabIndex = 363;
			this.sampleOverTempState.TabStop = false;
			// 
			// doorOpenState
			// 
			this.doorOpenState.Cursor = System.Windows.Forms.Cursors.Default;
			this.doorOpenState.Image = ((System.Drawing.Image)(resources.GetObject("doorOpenState.Image")));
			this.doorOpenState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.doorOpenState, "doorOpenState");
			this.doorOpenState.Name = "doorOpenState";
			this.doorOpenState.TabIndex = 364;
			this.doorOpenState.TabStop = false;
			// 
			// airFlowState
			// 
			this.airFlowState.Cursor = System.Windows.Forms.Cursors.Default;
			this.airFlowState.Image = ((System.Drawing.Image)(resources.GetObject("airFlowState.Image")));
			this.airFlowState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.airFlowState, "airFlowState");
			this.airFlowState.Name = "airFlowState";
			this.airFlowState.TabIndex = 365;
			this.airFlowState.TabStop = false;
			// 
			// VistaPump
			// 
			this.VistaPump.Cursor = System.Windows.Forms.Cursors.Hand;
			this.VistaPump.Image = ((System.Drawing.Image)(resources.GetObject("VistaPump.Image")));
			this.VistaPump.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.VistaPump, "VistaPump");
			this.VistaPump.Name = "VistaPump";
			this.VistaPump.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.VistaPump.TabIndex = 366;
			this.VistaPump.TabStop = false;
			this.VistaPump.Click += new System.EventHandler(this.VistaPump_Click);
			// 
			// schematicPanel
			// 
			this.schematicPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.schematicPanel.AutoScroll = true;
			this.schematicPanel.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.schematicPanel.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.schematicPanel.ConsoleFontStyle = FontStyleType.Default;
			this.schematicPanel.Controls.Add(this.autoDefrostLabel);
			this.schematicPanel.Controls.Add(this.label7);
			this.schematicPanel.Controls.Add(this.extendedPiercingLabel);
			this.schematicPanel.Controls.Add(this.consoleLabel1);
			this.schematicPanel.Controls.Add(this.trappingValveLabel);
			this.schematicPanel.Controls.Add(this.trappingValveState);
			this.schematicPanel.Controls.Add(this.pumpLabel);
			this.schematicPanel.Controls.Add(this.loopSize);
			this.schematicPanel.Controls.Add(this.columnLeakDetectStateDetail);
			this.schematicPanel.Controls.Add(this.sampleLeakDetectStateDetail);
			this.schematicPanel.Controls.Add(this.samplePressureDetail);
			this.schematicPanel.Controls.Add(this.label23);
			this.schematicPanel.Controls.Add(this.sampleLocation);
			this.schematicPanel.Controls.Add(this.pressureAssistValveState);
			this.schematicPanel.Controls.Add(this.weakWashValveState);
			this.schematicPanel.Controls.Add(this.washSelectValveState);
			this.schematicPanel.Controls.Add(this.strongWashValveState);
			this.schematicPanel.Controls.Add(this.injectionValveState);
			this.schematicPanel.Controls.Add(this.bubbleDetect);
			this.schematicPanel.Controls.Add(this.label40);
			this.schematicPanel.Controls.Add(this.sampleSyringeValveState);
			this.schematicPanel.Controls.Add(this.label42);
			this.schematicPanel.Controls.Add(this.columnHeaterPowerPercent);
			this.schematicPanel.Controls.Add(this.label43);
			this.schematicPanel.Controls.Add(this.sampleHeaterPowerPercent);
			this.schematicPanel.Controls.Add(this.sampleOverTempState);
			this.schematicPanel.Controls.Add(this.doorOpenState);
			this.schematicPanel.Controls.Add(this.airFlowState);
			this.schematicPanel.Controls.Add(this.VistaPump);
			this.schematicPanel.Controls.Add(this.label12);
			this.schematicPanel.Controls.Add(this.label26);
			this.schematicPanel.Controls.Add(this.eCordPresentLED);
			this.schematicPanel.Controls.Add(this.bsmLabel);
			this.schematicPanel.Controls.Add(this.label9);
			this.schematicPanel.Controls.Add(this.columnLeakDetectState);
			this.schematicPanel.Controls.Add(this.washSyringeHomeLED);
			this.schematicPanel.Controls.Add(this.label34);
			this.schematicPanel.Controls.Add(this.sampleSyringeHomeLED);
			this.schematicPanel.Controls.Add(this.sampleTemp);
			this.schematicPanel.Controls.Add(this.columnTemp);
			this.schematicPanel.Controls.Add(this.sampleTempSetPoint);
			this.schematicPanel.Controls.Add(this.columnTempSetPoint);
			this.schematicPanel.Controls.Add(this.label13);
			this.schematicPanel.Controls.Add(this.samplePressure);
			this.schematicPanel.Controls.Add(this.ambientTemp);
			this.schematicPanel.Controls.Add(this.label11);
			this.schematicPanel.Controls.Add(this.label10);
			this.schematicPanel.Controls.Add(this.columnSerialNumber);
			this.schematicPanel.Controls.Add(this.sampleLeakDetectState);
			this.schematicPanel.Controls.Add(this.label25);
			this.schematicPanel.Controls.Add(this.label4);
			this.schematicPanel.Controls.Add(this.label3);
			this.schematicPanel.Controls.Add(this.primaryA);
			this.schematicPanel.Controls.Add(this.label2);
			this.schematicPanel.Controls.Add(this.label24);
			this.schematicPanel.Controls.Add(this.label1);
			this.schematicPanel.Controls.Add(this.strongWashName);
			this.schematicPanel.Controls.Add(this.weakWashName);
			this.schematicPanel.Controls.Add(this.label8);
			this.schematicPanel.Controls.Add(this.chamberLight);
			this.schematicPanel.Controls.Add(this.spotLight);
			this.schematicPanel.Controls.Add(this.washFullPercent);
			this.schematicPanel.Controls.Add(this.dripControlStateLED);
			this.schematicPanel.Controls.Add(this.sampleFullPercent);
			this.schematicPanel.Controls.Add(this.label6);
			this.schematicPanel.Controls.Add(this.powerSupplyDetail);
			this.schematicPanel.Controls.Add(this.pictureBox1);
			this.schematicPanel.Controls.Add(this.powerSupplyState);
			this.schematicPanel.Exclusive = false;
			this.schematicPanel.Font = new System.Drawing.Font("Courier New", 12F);
			this.schematicPanel.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.schematicPanel, "schematicPanel");
			this.schematicPanel.Name = "schematicPanel";
			this.schematicPanel.Offline = false;
			this.schematicPanel.RoundedCorners = true;
			this.schematicPanel.TabIndex = 368;
			// 
			// autoDefrostLabel
			// 
			this.autoDefrostLabel.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.autoDefrostLabel.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.autoDefrostLabel.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.autoDefrostLabel.DecimalPlaces = -1;
			this.autoDefrostLabel.Exclusive = false;
			this.autoDefrostLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.autoDefrostLabel.ForeColor = System.Drawing.Color.Navy;
			this.autoDefrostLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.autoDefrostLabel, "autoDefrostLabel");
			this.autoDefrostLabel.Name = "autoDefrostLabel";
			this.autoDefrostLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.autoDefrostLabel.Offline = false;
			this.autoDefrostLabel.TabIndex = 378;
			this.autoDefrostLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.autoDefrostLabel.WordWrap = false;
			// 
			// extendedPiercingLabel
			// 
			this.extendedPiercingLabel.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.extendedPiercingLabel.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.extendedPiercingLabel.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.extendedPiercingLabel.DecimalPlaces = 1;
			this.extendedPiercingLabel.Exclusive = false;
			this.extendedPiercingLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.extendedPiercingLabel.ForeColor = System.Drawing.Color.Navy;
			this.extendedPiercingLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.extendedPiercingLabel, "extendedPiercingLabel");
			this.extendedPiercingLabel.Name = "extendedPiercingLabel";
			this.extendedPiercingLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.extendedPiercingLabel.Offline = false;
			this.extendedPiercingLabel.TabIndex = 377;
			this.extendedPiercingLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.extendedPiercingLabel.WordWrap = true;
			// 
			// consoleLabel1
			// 
			this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(240, 255, 240);
			this.consoleLabel1.ConsoleBackStyle = BackgroundStyleType.Readout;
			this.consoleLabel1.ConsoleFontStyle = FontStyleType.SchematicValue;
			this.consoleLabel1.DecimalPlaces = -1;
			this.consoleLabel1.Exclusive = false;
			this.consoleLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.consoleLabel1.ForeColor = System.Drawing.Color.Navy;
			this.consoleLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
			this.consoleLabel1.Name = "consoleLabel1";
			this.consoleLabel1.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.consoleLabel1.Offline = false;
			this.consoleLabel1.TabIndex = 376;
			this.consoleLabel1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.consoleLabel1.WordWrap = false;
			// 
			// trappingValveLabel
			// 
			this.trappingValveLabel.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.trappingValveLabel.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.trappingValveLabel.ConsoleFontStyle = FontStyleType.SchematicLabel;
			this.trappingValveLabel.DecimalPlaces = -1;
			this.trappingValveLabel.Exclusive = false;
			this.trappingValveLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.trappingValveLabel.ForeColor = System.Drawing.Color.Navy;
			this.trappingValveLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.trappingValveLabel, "trappingValveLabel");
			this.trappingValveLabel.Name = "trappingValveLabel";
			this.trappingValveLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.trappingValveLabel.Offline = false;
			this.trappingValveLabel.TabIndex = 375;
			this.trappingValveLabel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.trappingValveLabel.WordWrap = false;
			// 
			// trappingValveState
			// 
			this.trappingValveState.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.trappingValveState.ConsoleBackStyle = BackgroundStyleType.Valve;
			this.trappingValveState.ConsoleFontStyle = FontStyleType.SchematicLink;
			this.trappingValveState.Cursor = System.Windows.Forms.Cursors.Hand;
			this.trappingValveState.DecimalPlaces = -1;
			this.trappingValveState.Exclusive = false;
			this.trappingValveState.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.trappingValveState.ForeColor = System.Drawing.Color.Blue;
			this.trappingValveState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.trappingValveState, "trappingValveState");
			this.trappingValveState.Name = "trappingValveState";
			this.trappingValveState.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.trappingValveState.Offline = false;
			this.trappingValveState.TabIndex = 374;
			this.trappingValveState.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.trappingValveState.WordWrap = false;
			this.trappingValveState.Click += new System.EventHandler(this.trappingValveState_Click);
			// 
			// pumpLabel
			// 
			this.pumpLabel.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.pumpLabel.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.pumpLabel.ConsoleFontStyle = FontStyleType.SchematicLabel;
			this.pumpLabel.DecimalPlaces = -1;
			this.pumpLabel.Exclusive = false;
			this.pumpLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.pumpLabel.ForeColor = System.Drawing.Color.Navy;
			this.pumpLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.pumpLabel, "pumpLabel");
			this.pumpLabel.Name = "pumpLabel";
			this.pumpLabel.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.pumpLabel.Offline = false;
			this.pumpLabel.TabIndex = 372;
			this.pumpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.pumpLabel.WordWrap = false;
			// 
			// columnLeakDetectStateDetail
			// 
			this.columnLeakDetectStateDetail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.columnLeakDetectStateDetail.Image = ((System.Drawing.Image)(resources.GetObject("columnLeakDetectStateDetail.Image")));
			this.columnLeakDetectStateDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.columnLeakDetectStateDetail, "columnLeakDetectStateDetail");
			this.columnLeakDetectStateDetail.Name = "columnLeakDetectStateDetail";
			this.columnLeakDetectStateDetail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.columnLeakDetectStateDetail.TabIndex = 369;
			this.columnLeakDetectStateDetail.TabStop = false;
			this.columnLeakDetectStateDetail.Visible = false;
			this.columnLeakDetectStateDetail.Click += new System.EventHandler(this.columnLeakDetectStateDetail_Click);
			// 
			// sampleLeakDetectStateDetail
			// 
			this.sampleLeakDetectStateDetail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.sampleLeakDetectStateDetail.Image = ((System.Drawing.Image)(resources.GetObject("sampleLeakDetectStateDetail.Image")));
			this.sampleLeakDetectStateDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.sampleLeakDetectStateDetail, "sampleLeakDetectStateDetail");
			this.sampleLeakDetectStateDetail.Name = "sampleLeakDetectStateDetail";
			this.sampleLeakDetectStateDetail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.sampleLeakDetectStateDetail.TabIndex = 368;
			this.sampleLeakDetectStateDetail.TabStop = false;
			this.sampleLeakDetectStateDetail.Visible = false;
			this.sampleLeakDetectStateDetail.Click += new System.EventHandler(this.sampleLeakDetectStateDetail_Click);
			// 
			// samplePressureDetail
			// 
			this.samplePressureDetail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.samplePressureDetail.Image = ((System.Drawing.Image)(resources.GetObject("samplePressureDetail.Image")));
			this.samplePressureDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.samplePressureDetail, "samplePressureDetail");
			this.samplePressureDetail.Name = "samplePressureDetail";
			this.samplePressureDetail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.samplePressureDetail.TabIndex = 367;
			this.samplePressureDetail.TabStop = false;
			this.samplePressureDetail.Click += new System.EventHandler(this.samplePressureDetail_Click);
			// 
			// powerSupplyDetail
			// 
			this.powerSupplyDetail.Cursor = System.Windows.Forms.Cursors.Hand;
			this.powerSupplyDetail.Image = ((System.Drawing.Image)(resources.GetObject("powerSupplyDetail.Image")));
			this.powerSupplyDetail.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.powerSupplyDetail, "powerSupplyDetail");
			this.powerSupplyDetail.Name = "powerSupplyDetail";
			this.powerSupplyDetail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.powerSupplyDetail.TabIndex = 371;
			this.powerSupplyDetail.TabStop = false;
			this.powerSupplyDetail.Visible = false;
			this.powerSupplyDetail.Click += new System.EventHandler(this.powerSupplyDetail_Click);
			// 
			// powerSupplyState
			// 
			this.powerSupplyState.Image = ((System.Drawing.Image)(resources.GetObject("powerSupplyState.Image")));
			this.powerSupplyState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.powerSupplyState, "powerSupplyState");
			this.powerSupplyState.Name = "powerSupplyState";
			this.powerSupplyState.TabIndex = 370;
			this.powerSupplyState.TabStop = false;
			this.powerSupplyState.Visible = false;
			// 
			// ledPanel
			// 
			this.ledPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.ledPanel.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.ledPanel.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.ledPanel.ConsoleFontStyle = FontStyleType.Default;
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
			this.ledPanel.TabIndex = 372;
			// 
			// autosamplerState
			// 
			this.autosamplerState.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.autosamplerState.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.autosamplerState.ConsoleFontStyle = FontStyleType.Status;
			this.autosamplerState.DecimalPlaces = -1;
			this.autosamplerState.Exclusive = false;
			this.autosamplerState.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.autosamplerState.ForeColor = System.Drawing.Color.Navy;
			this.autosamplerState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.autosamplerState, "autosamplerState");
			this.autosamplerState.Name = "autosamplerState";
			this.autosamplerState.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.autosamplerState.Offline = false;
			this.autosamplerState.TabIndex = 67;
			this.autosamplerState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.autosamplerState.WordWrap = false;
			// 
			// power
			// 
			this.power.BackColor = System.Drawing.Color.FromArgb(213, 223, 238);
			this.power.ConsoleBackStyle = BackgroundStyleType.Schematic;
			this.power.ConsoleFontStyle = FontStyleType.Status;
			this.power.DecimalPlaces = -1;
			this.power.Exclusive = false;
			this.power.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.power.ForeColor = System.Drawing.Color.Navy;
			this.power.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.power, "power");
			this.power.Name = "power";
			this.power.NumericFormat = ConsoleLabel.NumericFormatEnum.Decimal;
			this.power.Offline = false;
			this.power.TabIndex = 74;
			this.power.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.power.WordWrap = false;
			// 
			// powerLed
			// 
			resources.ApplyResources(this.powerLed, "powerLed");
			this.powerLed.Mode = LED.Mode.OFF;
			this.powerLed.Name = "powerLed";
			this.powerLed.TabIndex = 170;
			// 
			// statusLed
			// 
			resources.ApplyResources(this.statusLed, "statusLed");
			this.statusLed.Mode = LED.Mode.OFF;
			this.statusLed.Name = "statusLed";
			this.statusLed.TabIndex = 170;
			// 
			// SMSchematicForm
			// 
			this.BackColor = System.Drawing.Color.FromArgb(226, 234, 243);
			this.ClientSize = new System.Drawing.Size(849, 510);
			this.ControlBox = false;
			this.Controls.Add(this.schematicPanel);
			this.Controls.Add(this.ledPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimizeBox = false;
			this.Name = "SMSchematicForm";
			this.Activated += new System.EventHandler(this.SMSchematicForm_Activated);
			this.Deactivate += new System.EventHandler(this.SMSchematicForm_Deactivate);
			this.Load += new System.EventHandler(this.SMSchematicForm_Load);
			this.Resize += new System.EventHandler(this.SMSchematicForm_Resize);
			((System.ComponentModel.ISupportInitialize)(this.loopSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.samplePressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ambientTemp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnSerialNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eCordPresentLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.washSyringeHomeLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleSyringeHomeLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleTemp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnTemp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleTempSetPoint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnTempSetPoint)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsmLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleLeakDetectState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnLeakDetectState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.primaryA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.strongWashName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.weakWashName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chamberLight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spotLight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dripControlStateLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.washFullPercent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleFullPercent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleLocation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pressureAssistValveState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.weakWashValveState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.washSelectValveState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.strongWashValveState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.injectionValveState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bubbleDetect)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleSyringeValveState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnHeaterPowerPercent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleHeaterPowerPercent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleOverTempState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doorOpenState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.airFlowState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VistaPump)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.schematicPanel)).EndInit();
			this.schematicPanel.ResumeLayout(false);
			this.schematicPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.autoDefrostLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.extendedPiercingLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trappingValveLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trappingValveState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pumpLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnLeakDetectStateDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleLeakDetectStateDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.samplePressureDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.powerSupplyDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.powerSupplyState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ledPanel)).EndInit();
			this.ledPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.autosamplerState)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.power)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.powerLed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusLed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Runs with the status XML produced by realtimeThread_RealTimeThreadEvent and updates
		/// every readout. Any missing element throws on InnerText, and the catch skips the rest of
		/// that refresh.
		/// </summary>
		void realtimeThread_DisplayStatusDataEvent(object oStatusXml)
		{
			try
			{
				// The flow buttons are refreshed on every callback, including callbacks that carry
				// no status.
				Globals.ManageFlowButtons(this, this.toolbar);
				// Read on every refresh. It is combined with TrapValvePresent to decide whether
				// the trap valve controls appear.
				bool isNano = SystemParameters.ToBool("IsNano");
				// Offline follows the remote link even when no status arrived this cycle.
				this.Offline = !iRemoteSM.IsOnLine;
				// A null status comes from the poll when there is no remote or a read failed; the
				// LEDs are then updated with no document.
				if (oStatusXml != null)
				{			
					// The cast relies on the poll delivering a string, which
					// realtimeThread_RealTimeThreadEvent does.
					string statusXml = (string)oStatusXml;
					XmlDocument xmlDoc = new XmlDocument();
					// LoadXml throws on malformed text. The catch below then skips the whole
					// refresh, and the controls keep their previous values.
					xmlDoc.LoadXml(statusXml);
					// Stored in the field so the detail popups show this snapshot until the next
					// refresh replaces it.
					autosamplerRoot = xmlDoc.DocumentElement;
                    // SetLeds receives the whole document and updates the power and status LEDs in
                    // the LED panel.
                    sampleManagerTopForm.SetLeds(this, xmlDoc, powerLed, statusLed);

					// Leading space so the unit reads "value unit" after the localized pressure.
					string valveUnit =  " "+Globals.PressureUnits;
					string abs = Resources.GetString("SM_SchematicForm_psia");
					// For units other than psi, the absolute suffix is built from the current unit
					// plus the localized "abs" text.
					if(Globals.PressureUnits != Resources.GetString("SM_psi"))
						abs = " "+Globals.PressureUnits + Resources.GetString("SM_SchematicForm_abs");
					// Despite its name this holds the percent sign, and it is not used below.
					string localizedDegreeC = Resources.GetString("SM_PercentSign");

					// Image index 1 is used while this console holds exclusive control, 0
					// otherwise. The image is set before the enable logic below decides whether
					// the button can be pressed.
					toolbar.SetButtonImage(ConsoleToolBar.ToolButton.Bioactive, Globals.Remote.RemoteSystem.IsExclusive ? 1 : 0);

					#region SM schematic form command button logic
					// State is compared with the localized Initializing enumeration; while
					// initializing, the Bioactive button stays disabled in both branches below.
					bool isInitializing = autosamplerRoot["State"].InnerText == Resources.GetICSEnumeration("tSystemState", "SystemStateInitializing_0");
					// Exclusive without interactive control: the operator has not taken control,
					// so requesting it from here is disabled.
					if (Globals.Remote.RemoteSystem.IsExclusive && !Globals.Remote.RemoteSystem.IsInteractive)
					{
						// We are exclusive but not interactive 
						this.toolbar.EnableButton(ConsoleToolBar.ToolButton.Bioactive , false);
					}
					else if (autosamplerRoot["IsExclusive"].InnerText == "true")
					{
						// We are either interactive or monitoring IU has control - make sure this Form is not exclusive
						this.Exclusive = !Globals.Remote.RemoteSystem.IsExclusive;
						// Example: the remote is exclusive and interactive, and the state is not
						// Initializing. The form's Exclusive becomes false and the button is
						// enabled, so control can be released. When the remote is not exclusive,
						// the button is disabled.
						this.toolbar.EnableButton(ConsoleToolBar.ToolButton.Bioactive , !isInitializing && Globals.Remote.RemoteSystem.IsExclusive);
					}
					else
					{
						// We are not interactive - ensure that this form is exclusive
						this.Exclusive = true;
						// Here the status does not report exclusive control. The button is enabled
						// unless the state is Initializing, so that interactive control can be
						// requested.
						this.toolbar.EnableButton(ConsoleToolBar.ToolButton.Bioactive , !isInitializing);
					}
					#endregion
					#region Trapping Valve Label and State
					// The trap valve is shown only on nano systems whose status reports the valve
					// as present; otherwise the IsTrapping parameter is left unchanged.
					bool showTrapValve = (isNano && autosamplerRoot["TrapValvePresent"].InnerText == "true");
					this.trappingValveLabel.Visible = showTrapValve;
					this.trappingValveState.Visible = showTrapValve;
					if (showTrapValve)
					{
						// Each flag compares the status text with a localized enumeration text. At
						// most one can match, and when none matches the label is left blank.
						bool on = autosamplerRoot["TrapValveState"].InnerText == Resources.GetICSEnumeration("tTrapValveState","TrapValveOn_1");
						bool off = autosamplerRoot["TrapValveState"].InnerText == Resources.GetICSEnumeration("tTrapValveState","TrapValveOff_2");
						bool blocked = autosamplerRoot["TrapValveState"].InnerText == Resources.GetICSEnumeration("tTrapValveState","TrapValveBlocked_4");

						// Publishes the trapping state as a system parameter on every status
						// update while the valve is shown.
						SystemParameters.SetValue("IsTrapping", on);
						if (on) this.trappingValveState.Text = Resources.GetString("TrappingValve_Trapping");
						else if (off) this.trappingValveState.Text = Resources.GetString("TrappingValve_Analytical");
						else if (blocked) this.trappingValveState.Text = Resources.GetString("TrappingValve_Blocked");
						else this.trappingValveState.Text = "";
					}
					#endregion 
					// The wash names, loop size, temperatures and piercing value are shown as
					// received, with no conversion.
					weakWashName.TruncatedText					= autosamplerRoot["WeakWashName"].InnerText;
					strongWashName.TruncatedText				= autosamplerRoot["StrongWashName"].InnerText;
					loopSize.TruncatedText						= autosamplerRoot["LoopSizeUl"].InnerText;
					this.columnTemp.Text						= autosamplerRoot["ColumnTemperatureDegC"].InnerText;
					this.sampleTemp.Text						= autosamplerRoot["SampleTemperatureDegC"].InnerText;
					// This is the only readout here created with WordWrap enabled, so a long value
					// can wrap inside its label.
					extendedPiercingLabel.Text					= autosamplerRoot["ExtendedPiercing"].InnerText;

					// Reparses the configuration XML on every status update. The enabled flag
					// keeps its previous value when the element is absent, and hasAutoDefrost
					// records whether the element is present.
					CheckAutoDefrostEnabled();
					// Example: EnableAutoDefrost present with text "true" gives Enabled. If the
					// element is absent, the label reads Disabled even when an earlier
					// configuration had set autoDefrostEnabled.
					if (hasAutoDefrost && autoDefrostEnabled)
						this.autoDefrostLabel.Text = Resources.GetString("AutoDefrost_Enabled");
					else
						this.autoDefrostLabel.Text = Resources.GetString("AutoDefrost_Disabled");

					string columnTempState						= autosamplerRoot["ColumnTempState"].InnerText;
					// When the heater is off, "Off" is shown instead of the stale set point; the
					// click handlers map it back to the off enumeration.
					if (columnTempState == Resources.GetICSEnumeration("gBoolean","BooleanOff_0B"))
						columnTempState = Resources.GetString("SM_MixedCase_Off");
					else
						columnTempState = autosamplerRoot["ColumnTempSetPointDegC"].InnerText;
					this.columnTempSetPoint.TruncatedText = columnTempState;

					// Same mapping as the column heater: the off enumeration shows the localized
					// Off text, and any other state shows the sample set point.
					string sampleTempState						= autosamplerRoot["SampleTempState"].InnerText;
					if (sampleTempState == Resources.GetICSEnumeration("gBoolean","BooleanOff_0B"))
						sampleTempState = Resources.GetString("SM_MixedCase_Off");
					else
						sampleTempState = autosamplerRoot["SampleTempSetPointDegC"].InnerText;
					this.sampleTempSetPoint.TruncatedText = sampleTempState;

					// Ambient temperature is display-only and has no click handler.
					this.ambientTemp.Text						= autosamplerRoot["AmbientTemperatureDegC"].InnerText;
					samplePressure.TruncatedText				= Globals.LocalizePressure(autosamplerRoot["SamplePressurePsi"].InnerText) + valveUnit;

					string snText								= autosamplerRoot["SmartColumnSerialNumber"].InnerText;
					// The serial number prefix is added only when one is reported, so no column
					// leaves the field blank.
					if(snText.Length>0)
						columnSerialNumber.TruncatedText			= Resources.GetString("SM_SchematicForm_SN") + snText;
					else
						columnSerialNumber.TruncatedText			= "";

					// Sample location, heater power and syringe fill levels are shown as received.
					// The units set in the constructor are attached to the four percent readouts.
					sampleLocation.TruncatedText				= autosamplerRoot["SampleLocation"].InnerText;
					columnHeaterPowerPercent.TruncatedText		= autosamplerRoot["ColumnHeaterPercentPower"].InnerText;
					sampleHeaterPowerPercent.TruncatedText		= autosamplerRoot["SampleHeaterPercentPower"].InnerText;
					sampleFullPercent.TruncatedText				= autosamplerRoot["SampleSyrPercentFull"].InnerText;
					washFullPercent.TruncatedText				= autosamplerRoot["WashSyrPercentFull"].InnerText;
					// Only the exact text "true" shows On, and anything else shows Off. The valve
					// click handlers compare this On text to choose the dialog's starting option.
					pressureAssistValveState.TruncatedText		= (autosamplerRoot["SolValPressureAssist"].InnerText == "true") ? 
						Resources.GetString("SM_MixedCase_On") : Resources.GetString("SM_MixedCase_Off");
					weakWashValveState.TruncatedText			= (autosamplerRoot["SolValWeakWash"].InnerText == "true") ? 
						Resources.GetString("SM_MixedCase_On") : Resources.GetString("SM_MixedCase_Off");
					strongWashValveState.TruncatedText			= (autosamplerRoot["SolValStrongWash"].InnerText == "true") ? 
						Resources.GetString("SM_MixedCase_On") : Resources.GetString("SM_MixedCase_Off");
					washSelectValveState.TruncatedText			= (autosamplerRoot["SolValWashSelect"].InnerText == "true") ? 
						Resources.GetString("SM_MixedCase_On") : Resources.GetString("SM_MixedCase_Off");
					// Shown as received. The sample syringe and injection valve click handlers
					// compare this text with the localized Needle, Fill, Bypass and Load strings,
					// so the dialogs open on the current position only when the status uses those
					// texts.
					sampleSyringeValveState.TruncatedText		= autosamplerRoot["SampleSyrValveState"].InnerText;
					injectionValveState.TruncatedText			= autosamplerRoot["InjectionValveState"].InnerText;

					// The home sensors map "true" to ON and any other text to OFF.
					washSyringeHomeLED.Mode						= (autosamplerRoot["WashSyrHomeSensor"].InnerText == "true") ? LED.Mode.ON : LED.Mode.OFF;
					sampleSyringeHomeLED.Mode					= (autosamplerRoot["SampleSyrHomeSensor"].InnerText == "true") ? LED.Mode.ON : LED.Mode.OFF;

					// HasSmartColumn carries an integer eCord state rather than a boolean. Unknown
					// values show the ERROR LED, and non-numeric text throws, which the handler's
					// catch logs.
					ServerLibEnum.ECordStates eCordStates		= (ServerLibEnum.ECordStates)Convert.ToInt32(autosamplerRoot["HasSmartColumn"].InnerText);
					switch (eCordStates)
					{
						// Idle and writing both count as a column being present.
						case ServerLibEnum.ECordStates.ECORD_IDLE :
						case ServerLibEnum.ECordStates.ECORD_WRITING :
							eCordPresentLED.Mode = LED.Mode.ON;
							break;
						case ServerLibEnum.ECordStates.ECORD_NOT_PRESENT :
							eCordPresentLED.Mode = LED.Mode.OFF;
							break;
						// A read in progress shows the WAITING mode until a later status reports
						// idle or not present.
						case ServerLibEnum.ECordStates.ECORD_READING:
							eCordPresentLED.Mode = LED.Mode.WAITING;
							break;
						default:
							eCordPresentLED.Mode = LED.Mode.ERROR;
							break;
					}

					// dripControlStateLED_Click reads this mode back to choose which option its
					// dialog opens on.
					this.dripControlStateLED.Mode				= (autosamplerRoot["BOSState"].InnerText == "true") ? LED.Mode.ON : LED.Mode.OFF;

					// display new images for lights, sensors
					#region chamberLight
					chamberLight.Image = (autosamplerRoot["IsChamberLightOn"].InnerText == "true") ? this.lightOnBm : this.lightOffBm;
					#endregion 
					#region spotLight
					// Both lights use the same pair of cached bitmaps, which the light click
					// handlers compare by reference.
					spotLight.Image = (autosamplerRoot["IsSpotLightOn"].InnerText == "true") ? this.lightOnBm : this.lightOffBm;
					#endregion 
					#region airFlowState
					// For airflow, "true" is the good state and shows the normal image.
					airFlowState.Image = (autosamplerRoot["AirFlowDetectState"].InnerText == "true") ? this.airFlowOnBm : this.airFlowOffBm; 
					#endregion 
					#region sampleOverTempState
					// A "true" sensor value means over-temperature, so the error image is shown
					// for true, the reverse of the airflow mapping.
					sampleOverTempState.Image = (autosamplerRoot["SampleOverTempSensor"].InnerText == "true") ? this.overTempErrorBm : this.overTempOkBm; 
					#endregion
					#region bubbleDetect
					// A "true" bubble state shows the inactive sensor image, and anything else
					// shows the normal sensor.
					bubbleDetect.Image = (autosamplerRoot["BubbleDetectState"].InnerText == "true") ? this.bubbleDetectedBm : this.bubbleDetectOkBm;
					#endregion 
					#region doorOpenState
					// An open door shows the open image, and any text other than "true" shows the
					// closed image.
					doorOpenState.Image = (autosamplerRoot["IsDoorOpen"].InnerText == "true") ? this.doorOpenBm : this.doorClosedBm; 
					#endregion

				}
                else sampleManagerTopForm.SetLeds(this, null, powerLed, statusLed);
			}
			catch( Exception ex )
			{
				// The exception is logged and swallowed so that one bad document does not stop
				// later refreshes. Controls updated before the failure keep their new values.
				TraceLog.WriteException(ex, "Error in SMSchematicForm.realtimeThread_DisplayStatusDataEvent");
			}
		}

		/// <summary>
		/// Fetches and parses the remote's configuration XML on every call, so a configuration
		/// change shows on the next refresh. Bad XML throws into the status handler's catch.
		/// </summary>
		private void CheckAutoDefrostEnabled()
		{
			string autosamplerConfig					= iRemoteSM.AutosamplerConfig;
			XmlDocument configXmlDoc					= new XmlDocument();
			configXmlDoc.LoadXml(autosamplerConfig);
			XmlNode configRoot							= configXmlDoc.DocumentElement;
			hasAutoDefrost = configRoot["EnableAutoDefrost"] != null;
			// Example: EnableAutoDefrost with text "TRUE" makes hasAutoDefrost true and
			// autoDefrostEnabled false, because the comparison with "true" is case-sensitive.
			if(configRoot["EnableAutoDefrost"]!=null)
				autoDefrostEnabled						= configRoot["EnableAutoDefrost"].InnerText == "true" ? true : false;
		}

		private void menuItem33_Click(object sender, System.EventArgs e)
		{
			// Shown modally, and its result is not checked.
			AddLogEntry f = new AddLogEntry();
			f.ShowDialog();
		}

		/// <summary>
		/// The control and minimize boxes are cleared again on every resize to keep them hidden.
		/// </summary>
		private void SMSchematicForm_Resize(object sender, System.EventArgs e)
		{
			ControlBox = false;
			MinimizeBox = false;
			MaximizeBox = false;
		}

		/// <summary>
		/// Dialog index 0 is OFF and 1 is ON. The starting option comes from the label text, so an
		/// empty label before the first refresh opens on OFF.
		/// </summary>
		private void pressureAssistValveState_Click(object sender, System.EventArgs e)
		{
			RadioParameterForm f = new RadioParameterForm(helpFile, "Troubleshooting_the_Sample_Manager_and_Organizer/sample_manager_troubleshooting.htm");
			f.Text = Resources.GetString("SM_PressAssistValve");
			f.Prompt = Resources.GetString("SM_ValvePosition");
			f.Option1 = Resources.GetString("SM_UpperCase_OFF") + Resources.GetString("SM_SchematicForm_PassThruToNeedleWash");
			f.Option2 = Resources.GetString("SM_UpperCase_ON") + Resources.GetString("SM_SchematicForm_EnablePressAssist");
			f.Setting = (pressureAssistValveState.Text == Resources.GetString("SM_MixedCase_On")) ? 1 : 0;
			// Cancel sends nothing. OK sends the chosen index as a bool, even when it equals the
			// current state.
			if( f.ShowDialog() == System.Windows.Forms.DialogResult.OK )
				this.iRemoteSM.SetPressureAssistValve((f.Setting == 0) ? false : true);
		}

		/// <summary>
		/// Same pattern as the pressure assist valve: OFF means washing, and ON means filling with
		/// weak solvent.
		/// </summary>
		private void weakWashValveState_Click(object sender, System.EventArgs e)
		{
			RadioParameterForm f = new RadioParameterForm(helpFile, "Troubleshooting_the_Sample_Manager_and_Organizer/sample_manager_troubleshooting.htm");
			f.Text = Resources.GetString("SM_WeakWashFillValve");
			f.Prompt = Resources.GetString("SM_ValvePosition");
			f.Option1 = Resources.GetString("SM_UpperCase_OFF") + Resources.GetString("SM_SchematicForm_Washing");
			f.Option2 = Resources.GetString("SM_UpperCase_ON") + Resources.GetString("SM_SchematicForm_FillingWithWeakSolvent");
			f.Setting = (weakWashValveState.Text == Resources.GetString("SM_MixedCase_On")) ? 1 : 0;
			if( f.ShowDialog() == System.Windows.Forms.DialogResult.OK )
				this.iRemoteSM.SetWeakWashValve((f.Setting == 0) ? false : true);
		}

		/// <summary>
		/// Same on/off pattern. Index 0 selects the weak solvent and index 1 the strong solvent.
		/// </summary>
		private void washSelectValveState_Click(object sender, System.EventArgs e)
		{
			RadioParameterForm f = new RadioParameterForm(helpFile, "Troubleshooting_the_Sample_Manager_and_Organizer/sample_manager_troubleshooting.htm");
			f.Text = Resources.GetString("SM_WashSelectValve");
			f.Prompt = Resources.GetString("SM_ValvePosition");
			f.Option1 = Resources.GetString("SM_UpperCase_OFF") + Resources.GetString("SM_SchematicForm_SelectWeakSolvent");
			f.Option2 = Resources.GetString("SM_UpperCase_ON") + Resources.GetString("SM_SchematicForm_SelectStrongSolvent");
			f.Setting = (washSelectValveState.Text == Resources.GetString("SM_MixedCase_On")) ? 1 : 0;
			if( f.ShowDialog() == System.Windows.Forms.DialogResult.OK )
				this.iRemoteSM.SetWashSelectValve((f.Setting == 0) ? false : true);
		}

		/// <summary>
		/// Same pattern as the weak wash valve, with ON filling with strong solvent.
		/// </summary>
		private void strongWashValveState_Click(object sender, System.EventArgs e)
		{
			RadioParameterForm f = new RadioParameterForm(helpFile, "Troubleshooting_the_Sample_Manager_and_Organizer/sample_manager_troubleshooting.htm");
			f.Text = Resources.GetString("SM_StrongWashFillValve");
			f.Prompt = Resources.GetString("SM_ValvePosition");
			f.Option1 = Resources.GetString("SM_UpperCase_OFF") + Resources.GetString("SM_SchematicForm_Washing");
			f.Option2 = Resources.GetString("SM_UpperCase_ON") + Resources.GetString("SM_SchematicForm_FillingWithStrongSolvent");
			f.Setting = (strongWashValveState.Text == Resources.GetString("SM_MixedCase_On")) ? 1 : 0;
			if( f.ShowDialog() == System.Windows.Forms.DialogResult.OK )
				this.iRemoteSM.SetStrongWashValve((f.Setting == 0) ? false : true);
		}

		private void sampleSyringeValveState_Click(object sender, System.EventArgs e)
		{
			RadioParameterForm f = new RadioParameterForm(helpFile, "Troubleshooting_the_Sample_Manager_and_Organizer/sample_manager_troubleshooting.htm");
			f.Text = Resources.GetString("SM_SampleSyringeValve");
			f.Prompt = Resources.GetString("SM_ValvePosition");
			f.Option1 = Resources.GetString("SM_Needle") + Resources.GetString("SM_SchematicForm_SampSyrToNeedle");
			f.Option2 = Resources.GetString("SM_Fill") + Resources.GetString("SM_SchematicForm_SampSyrToWashSol");
			f.Option3 = Resources.GetString("SM_Bypass") + Resources.GetString("SM_SchematicForm_WashSolToNeedle");

			// Dialog indices follow the option order: Needle 0, Fill 1, Bypass 2. Unrecognised
			// text, such as an empty or error state, opens on Bypass.
			if (sampleSyringeValveState.Text == Resources.GetString("SM_Needle"))
				f.Setting = 0;
			else if (sampleSyringeValveState.Text == Resources.GetString("SM_Fill"))
				f.Setting = 1;
			else if (sampleSyringeValveState.Text == Resources.GetString("SM_Bypass"))
				f.Setting = 2;
			else
				f.Setting = 2;

			if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Starts from the ERROR position so that any index outside 0 to 2 sends no
				// command.
				ServerLibEnum.SampleSyringeValvePosition ssvp = ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_ERROR;
				switch (f.Setting)
				{
					case 0:
						ssvp = ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_NEEDLE;
						break;
					case 1:
						ssvp = ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_FILL;
						break;
					case 2:
						ssvp = ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_BYPASS;
						break;
				}
				if (ssvp != ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_ERROR)
					SMGlobals.Compat(iRemoteSM.Name).SetSampleSyringeValvePosition(ssvp);
			}
		}

		private void injectionValveState_Click(object sender, System.EventArgs e)
		{
			RadioParameterForm f = new RadioParameterForm(helpFile, "Troubleshooting_the_Sample_Manager_and_Organizer/sample_manager_troubleshooting.htm");
			f.Text = Resources.GetString("SM_InjectionValve");
			f.Prompt = Resources.GetString("SM_ValvePosition");
			f.Option1 = Resources.GetString("SM_Load");
			f.Option2 = Resources.GetString("SM_Inject");

			// Any text other than Load, including an empty label before the first status update,
			// opens the dialog on Inject.
			if (injectionValveState.Text == Resources.GetString("SM_Load"))
				f.Setting = 0;
			else
				f.Setting = 1;

			if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Index 0 sends LOAD, and every other index sends INJECT.
				SMGlobals.Compat(iRemoteSM.Name).SetInjectValvePosition(f.Setting == 0 ? ServerLibEnum.InjectValvePosition.RMT_INJVLVPOS_LOAD : ServerLibEnum.InjectValvePosition.RMT_INJVLVPOS_INJECT);
			}
 		}

		/// <summary>
		/// Not wired to a Click event in InitializeComponent, and OK sends nothing.
		/// </summary>
		private void washFullPercent_Click(object sender, System.EventArgs e)
		{
			ParameterForm f = new ParameterForm(helpFile, "Troubleshooting_the_Sample_Manager_and_Organizer/sample_manager_troubleshooting.htm");
			f.Text = Resources.GetString("SM_WashSyringePosition");
			f.Prompt = Resources.GetString("SM_SchematicForm_MoveTo");
			f.Setting = washFullPercent.Text;
			f.Units = Resources.GetString("SM_PercentSign");
			// The dialog is bounded to 0 to 100 percent and starts from the displayed fill text.
			f.Minimum = 0;
			f.Maximum = 100;
			if( f.ShowDialog() == System.Windows.Forms.DialogResult.OK )
			{
			}
		}

		private void sampleFullPercent_Click(object sender, System.EventArgs e)
		{
			ParameterForm f = new ParameterForm(helpFile, "Troubleshooting_the_Sample_Manager_and_Organizer/sample_manager_troubleshooting.htm");
			f.Text = Resources.GetString("SM_SampSyrPosition");
			f.Prompt = Resources.GetString("SM_SchematicForm_MoveTo");
			f.Setting = sampleFullPercent.Text;
			f.Units = Resources.GetString("SM_PercentSign");
			// Same 0 to 100 percent bounds and starting value as the wash syringe dialog.
			f.Minimum = 0;
			f.Maximum = 100;
			if( f.ShowDialog() == System.Windows.Forms.DialogResult.OK )
			{
			}
		}

		private void columnTemp_Click(object sender, System.EventArgs e)
		{
			// Passes null for the help file, so only the topic path is given, unlike the sample
			// temperature dialog.
			ParameterForm f = new ParameterForm(null, "Preparing_the_System/Column_Considerations/setting_the_column_temperature.htm");
			f.OffIsZero = true;
			f.Text = Resources.GetString("SM_ColumnTemperature");
			f.Prompt = Resources.GetString("SM_SetPoint_Prompt");
			f.Units = Resources.GetString("SM_DegreeC");
			// The column bounds are read from the remote each time the dialog opens.
			f.Minimum = this.iRemoteSM.MinColumnHeaterTemp;
			f.Maximum = this.iRemoteSM.MaxColumnHeaterTemp;
			string fOff = Resources.GetICSEnumeration("gBoolean","BooleanOff_0B");
			// The starting value is the displayed set point, which may be the localized Off text
			// when the heater is off.
			f.Setting = columnTempSetPoint.Text;
			if( f.ShowDialog() == System.Windows.Forms.DialogResult.OK )
			{
				// A typed "off" in any case becomes the gBoolean off enumeration, the value the
				// status XML uses for a heater that is off.
				if( f.Setting.ToLower() == Resources.GetString("SM_LowerCase_off") ) f.Setting = fOff;
				// The instrument takes both set points in one call, so the sample set point is
				// resent as currently displayed, with the localized "Off" sent as the enumeration
				// value.
				this.iRemoteSM.SetTemperature(f.Setting, (sampleTempSetPoint.Text == Resources.GetString("SM_MixedCase_Off")) ? fOff : sampleTempSetPoint.Text);
			}
		}

		private void sampleTemp_Click(object sender, System.EventArgs e)
		{
			ParameterForm f = new ParameterForm(helpFile, "Preparing_the_Sample_Manager/setting_the_sample_temperature.htm");
			f.OffIsZero = true;
			f.Text = Resources.GetString("SM_SampleTemperature");
			f.Prompt = Resources.GetString("SM_SetPoint_Prompt");
			f.Units = Resources.GetString("SM_DegreeC");
			// The sample temperature range is fixed at 4 to 40 degrees C, while the column range
			// comes from the instrument.
			f.Minimum = 4;
			f.Maximum = 40;
			string fOff = Resources.GetICSEnumeration("gBoolean","BooleanOff_0B");
			f.Setting = sampleTempSetPoint.Text;
			if( f.ShowDialog() == System.Windows.Forms.DialogResult.OK )
			{
				// The typed text is lower-cased before it is compared with SM_LowerCase_off, so
				// any capitalisation of that word maps to the off enumeration sent to the remote.
				if( f.Setting.ToLower() == Resources.GetString("SM_LowerCase_off") ) f.Setting = fOff;
				// Resends the displayed column set point with the new sample value, since both are
				// set together.
				this.iRemoteSM.SetTemperature((columnTempSetPoint.Text == Resources.GetString("SM_MixedCase_Off")) ? fOff : columnTempSetPoint.Text, f.Setting);
			}
		}

		private void chamberLight_Click(object sender, System.EventArgs e)
		{
			RadioParameterForm f = new RadioParameterForm(helpFile, "Preparing_the_Sample_Manager/turning_on_or_off_the_sample_manager_lights.htm");
			f.Text = Resources.GetString("SM_SampleChamberLight");
			f.Prompt = Resources.GetString("SM_SchematicForm_TurnLight");
			f.Option1 = Resources.GetString("SM_MixedCase_Off");
			f.Option2 = Resources.GetString("SM_MixedCase_On");
			// Reads the state from which bitmap is shown. This depends on the status handler
			// assigning the same cached lightOnBm instance, because the comparison is by
			// reference.
			f.Setting = (chamberLight.Image == lightOnBm) ? 1 : 0;

			// OK sends true only for index 1, On. Cancel sends nothing.
			if( f.ShowDialog() == System.Windows.Forms.DialogResult.OK )
				iRemoteSM.SetChamberLight((f.Setting == 1) ? true : false);
		}

		private void spotLight_Click(object sender, System.EventArgs e)
		{
			RadioParameterForm f = new RadioParameterForm(helpFile, "Preparing_the_Sample_Manager/turning_on_or_off_the_sample_manager_lights.htm");
			f.Text = Resources.GetString("SM_SampleSpotlight");
			f.Prompt = Resources.GetString("SM_SchematicForm_TurnLight");
			f.Option1 = Resources.GetString("SM_MixedCase_Off");
			f.Option2 = Resources.GetString("SM_MixedCase_On");
			// Uses the same reference comparison as the chamber light. Before the first refresh
			// the designer image is not lightOnBm, so the dialog opens on Off.
			f.Setting = (spotLight.Image == lightOnBm) ? 1 : 0;
			if( f.ShowDialog() == System.Windows.Forms.DialogResult.OK )
				iRemoteSM.SetSpotLight((f.Setting == 1) ? true : false);
		}

		private void dripControlStateLED_Click(object sender, System.EventArgs e)
		{
			RadioParameterForm f = new RadioParameterForm(helpFile, "Troubleshooting_the_Sample_Manager_and_Organizer/sample_manager_troubleshooting.htm");
			f.Text = Resources.GetString("SM_DripControlPump");
			f.Prompt = Resources.GetString("SM_SchematicForm_TurnPump");
			f.Option1 = Resources.GetString("SM_MixedCase_Off");
			f.Option2 = Resources.GetString("SM_MixedCase_On");
			// The dialog opens on the opposite of the current state: Off (0) while the LED is ON,
			// On (1) otherwise, so pressing OK unchanged toggles the pump.
			f.Setting = (dripControlStateLED.Mode == LED.Mode.ON) ? 0 : 1;
			if( f.ShowDialog() == System.Windows.Forms.DialogResult.OK )
				this.iRemoteSM.SetBOSPump((f.Setting == 1) ? true : false);
		}

		private void VistaPump_Click(object sender, System.EventArgs e)
		{
			// Sets only the two Globals page fields. The handler shows no page itself.
			Globals.showPageParentNode = Resources.GetString("SM_BinarySolventManager");
			Globals.showPageForm = Resources.GetString("SM_InteractiveDisplay");
		}

		private void pictureBox1_Click_1(object sender, System.EventArgs e)
		{
		}

		private void SMSchematicForm_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Poll callback for the realtime thread. It returns the raw status XML, or null when there
		/// is no remote or the read throws, and the display handler treats null as no data.
		/// </summary>
		void realtimeThread_RealTimeThreadEvent(out object statusObject)
		{
			// Null is assigned first so the out value is defined on every path, including a read
			// that throws.
			statusObject = null;
			try
			{
				if( iRemoteSM != null )
				{			
					// Returned unparsed. The display handler does the parsing and treats null as
					// no data.
					string sStatus = this.iRemoteSM.AutosamplerStatusXml;
					statusObject = sStatus;
				}
			}	
			catch( Exception ex )
			{
				TraceLog.WriteException(ex,"Error in SMSchematicForm.realtimeThread_RealTimeThreadEvent");
			}
		}

		private void SMSchematicForm_Activated(object sender, System.EventArgs e)
		{
			if( !this.initialized )
			{
				this.initialized = true;
			}
			// Updates run only while this form is active; Deactivate turns them off again.
			this.realtimeThread.EnableUpdates = true;
			// While this form is active, F1 help points at the status topic. Deactivate restores
			// the default help.
			F1HelpFilter.SetHelpID(this, SMSchematicForm.helpFile, "Maintaining_the_Sample_Manager_and_Organizer/Determining_the_status_of_sample_manager.htm");
		}

		/// <summary>
		/// Yield control of this instrument if we are the master controller, and perform a reset of the
		/// autosampler so that any manual values we have changed get refreshed to the proper state.
		/// </summary>
		void ReleaseAndReset()
		{
			// Release and reset happen only while interactive, so the reset returns manually
			// changed valves and lights to the instrument's own state.
			if( Globals.Remote.RemoteSystem.IsInteractive )
			{
				// The release comes before the reset, and the operator is then told that
				// interactive mode has ended.
				Globals.Remote.RemoteSystem.ReleaseInteractive();
				iRemoteSM.ResetAutosampler();
				DallenorMessageBox.Show(Resources.GetString("SM_ReturningToNonInteractiveMode"), Resources.GetString("SM_SampleManagerInteractive"), MessageBoxButtons.OK, DallenorMessageBox.MessageType.Information);
			}
		}

		private void SMSchematicForm_Deactivate(object sender, System.EventArgs e)
		{
			// Polling stops before control is released so no refresh runs against the instrument
			// while it resets.
			realtimeThread.EnableUpdates = false;
			ReleaseAndReset();
			// Help is restored after the release and reset, including any message shown by them.
			F1HelpFilter.SetDefaultHelpID();
		}

		/// <summary>
		/// The Bioactive button toggles control: release when exclusive, otherwise request
		/// interactive control.
		/// </summary>
		private void ActivateSchematic_ButtonClick(object sender, System.EventArgs e)
		{
			if (Globals.Remote.RemoteSystem.IsExclusive)
				ReleaseAndReset();
			else
				Globals.Remote.RemoteSystem.RequestInteractive();
		}

		private void samplePressureDetail_Click(object sender, EventArgs e)
		{
			// Uses the last status document; autosamplerRoot is null until the first status
			// arrives, and clicking before then shows nothing.
			if (autosamplerRoot == null)
				return;
			// The popup reads the raw voltage label and value, then the zero-offset label, the
			// offset and the volts unit. Size 0 is shared with the leak-detect popups, so
			// switching among those three reuses one popup.
			this.ShowDetail(true, 0, Resources.GetString("SM_SchematicForm_RawVoltage") + autosamplerRoot["SamplePressureV"].InnerText + 
				Resources.GetString("SM_SchematicForm_Voltage") + Resources.GetString("SM_SchematicForm_ZeroOffset") +
				autosamplerRoot["SamplePressureZeroOffsetV"].InnerText + Resources.GetString("SM_SchematicForm_Volts"));
		}

		private void columnLeakDetectStateDetail_Click(object sender, EventArgs e)
		{
			// Reads the cached status root directly, so the reference, signal and output shown
			// come from the last refresh.
			this.ShowDetail(true, 0, Resources.GetString("SM_SchematicForm_Reference") + autosamplerRoot["ColLeakDetectRefV"].InnerText + 
				Resources.GetString("SM_SchematicForm_Voltage") + Resources.GetString("SM_SchematicForm_Signal") +
				autosamplerRoot["ColLeakDetectSignalV"].InnerText + Resources.GetString("SM_SchematicForm_Voltage") + Resources.GetString("SM_SchematicForm_Output") +
				autosamplerRoot["ColLeakDetectOutputW"].InnerText + Resources.GetString("SM_SchematicForm_Watts"));
		}

		private void sampleLeakDetectStateDetail_Click(object sender, EventArgs e)
		{
			// Same layout as the column leak popup, except that the sample leak output is read in
			// milliwatts.
			this.ShowDetail(true, 0, Resources.GetString("SM_SchematicForm_Reference") + autosamplerRoot["SampleLeakDetectRefV"].InnerText + 
				Resources.GetString("SM_SchematicForm_Voltage") + Resources.GetString("SM_SchematicForm_Signal") + autosamplerRoot["SampleLeakDetectSignalV"].InnerText +
				Resources.GetString("SM_SchematicForm_Voltage") + Resources.GetString("SM_SchematicForm_Output") + autosamplerRoot["SampleLeakDetectOutputmW"].InnerText +
				Resources.GetString("SM_SchematicForm_MilliWatts"));
		}

		/// <summary>
		/// One ComponentInfo popup is reused, and it is created again when a call asks for a
		/// different size. It is hidden
		/// before it is shown again, centred on the mouse.
		/// </summary>
		private void ShowDetail(bool doShow, int size, string detail)
		{
			// Example: a pressure click (size 0) followed by a power click (size 1) disposes the
			// first popup and builds a new one, and a further size-1 click reuses it.
			if (info == null || infoSize != size)
			{
				if (info != null)
					info.Dispose();
				info = new ComponentInfo(true , size);
				infoSize = size;
			}
			
			// Hiding first lets a second click move and refill a popup that is already visible.
			if (info.Visible)
				info.Hide();

			// With doShow false the method only hides the popup. Every caller here passes true.
			if(doShow)
			{
				Point point = new Point(MousePosition.X, MousePosition.Y);
				// Offset by half the popup size so it is centred on the cursor.
				point.Offset( -info.Width / 2, -info.Height /2);
				info.Location = point;
				info.SetText(detail);
				info.Display(true);
			}
		}

		public ConsoleToolBar AddToolbar(Form f)
		{
			// Button order fixes the toolbar layout: Stop, a spacer, Bioactive, then Home.
			ConsoleToolBar toolbar = new ConsoleToolBar(this.Size, new ConsoleToolBar.ToolButton[]{
										  ConsoleToolBar.ToolButton.Stop,  
										  ConsoleToolBar.ToolButton.Spacer,  
										  ConsoleToolBar.ToolButton.Bioactive,
										  ConsoleToolBar.ToolButton.Home
										  });
			// The toolbar is stretched to the form's full height.
			toolbar.Size = new System.Drawing.Size(toolbar.Width,this.Height);
			f.Controls.Add(toolbar);

			// Stop calls SMGlobals.StopPump, Home uses the shared Globals handler, and Bioactive
			// toggles interactive control.
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.Stop, new ConsoleToolBar.ToolButtonDelegate(stopFlow_Click));
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.Home, new ConsoleToolBar.ToolButtonDelegate(Globals.ReturnHome_Click));
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.Bioactive, new ConsoleToolBar.ToolButtonDelegate(ActivateSchematic_ButtonClick));
			return toolbar;
		}

		private void stopFlow_Click(object sender, System.EventArgs e)
		{
			// Stops the pump through SMGlobals and does not use the autosampler remote.
			SMGlobals.StopPump();

		}

		private void powerSupplyDetail_Click(object sender, EventArgs e)
		{
			// Size 1 is used only for this popup, which lists six supply readings: VCC, VCC
			// ground, +15 V, -15 V, +24 V and +24 V ground.
			this.ShowDetail(true, 1, Resources.GetString("SM_SchematicForm_Vcc") + autosamplerRoot["VCC"].InnerText +
				Resources.GetString("SM_SchematicForm_Voltage") + Resources.GetString("SM_SchematicForm_VccGround") +
				autosamplerRoot["VCCGround"].InnerText + Resources.GetString("SM_SchematicForm_Voltage") + 
				Resources.GetString("SM_SchematicForm_Plus15Volts") + autosamplerRoot["P15VDC"].InnerText + 
				Resources.GetString("SM_SchematicForm_Voltage") + Resources.GetString("SM_SchematicForm_Minus15Volts") +
				autosamplerRoot["N15VDC"].InnerText + Resources.GetString("SM_SchematicForm_Voltage") + 
				Resources.GetString("SM_SchematicForm_Plus24Volts")  + autosamplerRoot["P24VDC"].InnerText +
				Resources.GetString("SM_SchematicForm_Voltage") + Resources.GetString("SM_SchematicForm_Plus24VoltsGround") +
				autosamplerRoot["P24VDCGround"].InnerText + Resources.GetString("SM_SchematicForm_Volts"));
		}

		private void trappingValveState_Click(object sender, EventArgs e)
		{
			// Passes null for the help file, as in columnTemp_Click.
			RadioParameterForm f = new RadioParameterForm(null, "Getting_Started_with_the_DALLENOR_UPLC_Console/monitoring_system_status_and_performance_from_the_console.htm");
			f.Text = Resources.GetString("SM_TrappingValve");
			f.Prompt = Resources.GetString("SM_ValvePosition");
			f.Option1 = Resources.GetString("TrappingValve_Analytical");
			f.Option2 = Resources.GetString("TrappingValve_Trapping");
			f.Option3 = Resources.GetString("TrappingValve_Blocked");

			// These flags compare the displayed text with the localized TrappingValve_* texts
			// the label shows; when no flag matches, the dialog
			// opens on Analytical (0).
			bool off = this.trappingValveState.Text == Resources.GetString("TrappingValve_Analytical");
			bool on = this.trappingValveState.Text == Resources.GetString("TrappingValve_Trapping");
			bool blocked = this.trappingValveState.Text == Resources.GetString("TrappingValve_Blocked");

			if (off)
				f.Setting = 0;
			else if (on)
				f.Setting = 1;
			else if (blocked)
				f.Setting = 2;
			else
				f.Setting = 0;

			if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Maps dialog index to the position code sent to the instrument: Analytical (0) to
				// 2, Trapping (1) to 1, Blocked (2) to 4. These match the suffixes of the
				// TrapValveOff_2, TrapValveOn_1 and TrapValveBlocked_4 enumerations read in the
				// status handler.
				int setValue = 2;
				if (f.Setting == 0) setValue = 2;
				if (f.Setting == 1) setValue = 1;
				if (f.Setting == 2) setValue = 4;

				// Sent whenever OK is pressed, even when the chosen position equals the displayed
				// one.
				iRemoteSM.SetTrappingValvePosition(setValue);
			}
		}

		/// <summary>
		/// Draws the image with the colour of its top-left pixel remapped to the schematic
		/// background, and the hardware colour remapped to the panel colour, so the picture follows
		/// the current style.
		/// </summary>
		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			// The designer image must be a Bitmap for the cast and for GetPixel.
			Bitmap image = (Bitmap) this.pictureBox1.Image;
			ImageAttributes attribs;
			ColorMap[] mapTable = new ColorMap[2];
			for ( int i = 0; i < mapTable.Length; i++)
				mapTable[i] = new ColorMap();

			// The top-left pixel is taken as the image's background colour.
			mapTable[0].OldColor = image.GetPixel(0,0);
			mapTable[0].NewColor = ConsoleStyles.GetColor(BackgroundStyleType.Schematic);
			mapTable[1].OldColor = ConsoleStyles.GetColor(BackgroundStyleType.Hardware, ConsoleFacadeType.Default);
			mapTable[1].NewColor = ConsoleStyles.GetColor(BackgroundStyleType.Panel);

			attribs = new ImageAttributes();
			attribs.SetRemapTable(mapTable);

			// Paint runs after the PictureBox has drawn its own image, so this remapped copy is
			// drawn over it at the same origin and pixel size.
			e.Graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attribs);
			// A new ImageAttributes is built on each paint and freed right after drawing.
			attribs.Dispose();
		}

		/// <summary>
		/// Reapplies the localized resources after InitializeComponent so that layout and text
		/// follow the current UI culture preference.
		/// </summary>
		private void ApplyResourcesPreferences()
		{
			// A new manager applies each control's resources for the current UI culture at the
			// time of the call, using the same keys as InitializeComponent.
			var componentResourceManager = new ComponentResourceManager(typeof(SMSchematicForm));
			componentResourceManager.ApplyResources(loopSize, "loopSize");
			componentResourceManager.ApplyResources(samplePressure, "samplePressure");
			componentResourceManager.ApplyResources(ambientTemp, "ambientTemp");
			componentResourceManager.ApplyResources(columnSerialNumber, "columnSerialNumber");
			componentResourceManager.ApplyResources(label26, "label26");
			componentResourceManager.ApplyResources(eCordPresentLED, "eCordPresentLED");
			componentResourceManager.ApplyResources(label25, "label25");
			componentResourceManager.ApplyResources(label23, "label23");
			componentResourceManager.ApplyResources(washSyringeHomeLED, "washSyringeHomeLED");
			componentResourceManager.ApplyResources(sampleSyringeHomeLED, "sampleSyringeHomeLED");
			componentResourceManager.ApplyResources(sampleTemp, "sampleTemp");
			componentResourceManager.ApplyResources(columnTemp, "columnTemp");
			componentResourceManager.ApplyResources(sampleTempSetPoint, "sampleTempSetPoint");
			componentResourceManager.ApplyResources(columnTempSetPoint, "columnTempSetPoint");
			componentResourceManager.ApplyResources(label13, "label13");
			componentResourceManager.ApplyResources(label12, "label12");
			componentResourceManager.ApplyResources(label11, "label11");
			componentResourceManager.ApplyResources(bsmLabel, "bsmLabel");
			componentResourceManager.ApplyResources(label10, "label10");
			componentResourceManager.ApplyResources(label9, "label9");
			componentResourceManager.ApplyResources(label7, "label7");
			componentResourceManager.ApplyResources(label6, "label6");
			componentResourceManager.ApplyResources(sampleLeakDetectState, "sampleLeakDetectState");
			componentResourceManager.ApplyResources(columnLeakDetectState, "columnLeakDetectState");
			componentResourceManager.ApplyResources(label4, "label4");
			componentResourceManager.ApplyResources(label3, "label3");
			componentResourceManager.ApplyResources(primaryA, "primaryA");
			componentResourceManager.ApplyResources(label2, "label2");
			componentResourceManager.ApplyResources(label24, "label24");
			componentResourceManager.ApplyResources(label1, "label1");
			componentResourceManager.ApplyResources(strongWashName, "strongWashName");
			componentResourceManager.ApplyResources(weakWashName, "weakWashName");
			componentResourceManager.ApplyResources(label8, "label8");
			componentResourceManager.ApplyResources(pictureBox1, "pictureBox1");
			componentResourceManager.ApplyResources(label34, "label34");
			componentResourceManager.ApplyResources(chamberLight, "chamberLight");
			componentResourceManager.ApplyResources(spotLight, "spotLight");
			componentResourceManager.ApplyResources(dripControlStateLED, "dripControlStateLED");
			componentResourceManager.ApplyResources(washFullPercent, "washFullPercent");
			componentResourceManager.ApplyResources(sampleFullPercent, "sampleFullPercent");
			componentResourceManager.ApplyResources(sampleLocation, "sampleLocation");
			componentResourceManager.ApplyResources(pressureAssistValveState, "pressureAssistValveState");
			componentResourceManager.ApplyResources(weakWashValveState, "weakWashValveState");
			componentResourceManager.ApplyResources(washSelectValveState, "washSelectValveState");
			componentResourceManager.ApplyResources(strongWashValveState, "strongWashValveState");
			componentResourceManager.ApplyResources(injectionValveState, "injectionValveState");
			componentResourceManager.ApplyResources(bubbleDetect, "bubbleDetect");
			componentResourceManager.ApplyResources(label40, "label40");
			componentResourceManager.ApplyResources(sampleSyringeValveState, "sampleSyringeValveState");
			componentResourceManager.ApplyResources(label42, "label42");
			componentResourceManager.ApplyResources(columnHeaterPowerPercent, "columnHeaterPowerPercent");
			componentResourceManager.ApplyResources(label43, "label43");
			componentResourceManager.ApplyResources(sampleHeaterPowerPercent, "sampleHeaterPowerPercent");
			componentResourceManager.ApplyResources(sampleOverTempState, "sampleOverTempState");
			componentResourceManager.ApplyResources(doorOpenState, "doorOpenState");
			componentResourceManager.ApplyResources(airFlowState, "airFlowState");
			componentResourceManager.ApplyResources(VistaPump, "VistaPump");
			componentResourceManager.ApplyResources(schematicPanel, "schematicPanel");
			componentResourceManager.ApplyResources(extendedPiercingLabel, "extendedPiercingLabel");
			componentResourceManager.ApplyResources(consoleLabel1, "consoleLabel1");
			componentResourceManager.ApplyResources(trappingValveLabel, "trappingValveLabel");
			componentResourceManager.ApplyResources(trappingValveState, "trappingValveState");
			componentResourceManager.ApplyResources(pumpLabel, "pumpLabel");
			componentResourceManager.ApplyResources(columnLeakDetectStateDetail, "columnLeakDetectStateDetail");
			componentResourceManager.ApplyResources(sampleLeakDetectStateDetail, "sampleLeakDetectStateDetail");
			componentResourceManager.ApplyResources(samplePressureDetail, "samplePressureDetail");
			componentResourceManager.ApplyResources(powerSupplyDetail, "powerSupplyDetail");
			componentResourceManager.ApplyResources(powerSupplyState, "powerSupplyState");
			// The LED panel and its four children are applied last, in the order they were
			// created.
			componentResourceManager.ApplyResources(ledPanel, "ledPanel");			
			componentResourceManager.ApplyResources(autosamplerState, "autosamplerState");			
			componentResourceManager.ApplyResources(power, "power");			
			componentResourceManager.ApplyResources(powerLed, "powerLed");			
			componentResourceManager.ApplyResources(statusLed, "statusLed");			
		}
	}
}
