/*
 * Shows the contents of a column's eCord memory chip on a console screen. RefreshColumnInfo starts
 * a background thread (ReadDataProc) that reads three XML strings and a zip of quality-control
 * documents from the instrument, unpacks that zip into a temp folder and adds a logo to its HTML
 * pages. It then marshals DisplayData onto the UI thread, which parses the XML into labels,
 * counters and a history grid. The fields mxml, sxml and ssxml are the hand-off between the two
 * threads. A status poll pair drives the LED, the state text and the toolbar buttons, and starts a
 * refresh once a read on the chip finishes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Data;
using System.Text;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Text.RegularExpressions;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Menus;
using Xceed.FileSystem;
using Xceed.Zip;
using Talrelor.DALLENOR.CommonForms;
using Talrelor.DALLENOR.Remote;
namespace Talrelor.DALLENOR
{
	/// <summary>
	/// This class is your generated form class.
	/// </summary>
	#region class ECordTopForm
	public class ECordTopForm : System.Windows.Forms.Form 
	{

		private ConsoleLabel label4;
		private ConsoleLabel label5;
		private ConsoleLabel label16;
		private ConsoleLabel label19;
		private ConsoleLabel label13;
		private ConsoleLabel label14;
		private ConsolePanel panel1;
		private ConsoleLabel label15;
		private ConsoleLabel columnName;
		private ConsoleLabel firstInjectionDate;
		private ConsoleLabel serialNumber;
		private ConsoleLabel maxPressure;
		private ConsoleLabel maxTemperature;
		private ConsoleLabel lastInjectionDate;
		private ConsoleLabel maxPressureDate;
		private ConsoleLabel maxTemperatureDate;
		private ConsolePanel panel2;	
		private ConsoleLabel label2;
		private ConsolePanel panel3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds one table, "ColumnHistory", which the grid shows through historyView.
		/// DestroyHistoryTable sets it to null, so CreateHistoryTable must always run straight
		/// after it.
		/// </summary>
		private System.Data.DataSet historyData;
		private System.Windows.Forms.DataGrid history;
		private System.Windows.Forms.DataGridTableStyle tableStyle;
		private System.Data.DataView historyView;
		private ConsoleLabel consoleLabel1;
		/// <summary>
		/// Port number the SelectComPort dialog starts from; tool_Click writes it to the remote
		/// eCord as a string like "COM1:".
		/// </summary>
		private int comPort = 1;
		private ConsoleLabel consoleLabel2;
		private ConsoleLabel consoleLabel3;
		public ConsoleToolBar toolbar;
		private MaintenanceCounterControl injectionCounter;
		private MaintenanceCounterControl queueCounter;
		private MaintenanceCounterControl sampleCounter;
		/// <summary>
		/// Time of the last refresh triggered by activation. The constructor sets it 1,200,000
		/// seconds (about 20,000 minutes) in the past, so the first Activated event always passes
		/// the one-minute check and reads the chip.
		/// </summary>
		private DateTime timeLastActivated;
		private ConsoleLabel maxPressureUnits;
		private ConsoleLabel maxTemperatureUnits;
		/// <summary>
		/// Static, so it is shared by every instance. It starts empty, so the first activation
		/// rebuilds the history table unless Globals.PressureUnits is also empty. print_Click also
		/// uses it as the unit text in the report.
		/// </summary>
		private static string pressureUnits = "";

		/// <summary>
		/// Number of the most recent sample sets shown in the history grid, used to number the
		/// rows. ReadDataProc also passes it to AddLogo as a pixel offset.
		/// </summary>
		private const int maxSampleSetRows = 50;

		private System.Windows.Forms.PictureBox eCordLED;
		private bool demo = false;

		private Bitmap yellowLED;
		private Bitmap greenLED;
		private Bitmap redLED;
		private ConsoleLabel eCordStateText;

		/// <summary>
		/// Set only after the manufacturing documents have been written and given their logos; it
		/// is never reset to false.
		/// </summary>
		private bool refreshCalled = false;

		/// <summary>
		/// Raw XML for manufacturing, summary and sample-set data. The refresh thread writes these
		/// fields and DisplayData reads them on the UI thread after Invoke. They are not cleared
		/// between reads, so a failed read leaves the previous values in place.
		/// </summary>
		private string mxml = null;
		private string sxml = null;
		private string ssxml = null;

		protected object iRemoteSM;

		/// <summary>
		/// Background reader started by RefreshColumnInfo. A live thread blocks a new refresh and
		/// keeps the toolbar buttons disabled during status polling.
		/// </summary>
		private Thread refreshThread;

		private delegate void SetStateDelegate(string state);
		/// <summary>
		/// Created at the end of the port constructor. The State setter needs it when called from
		/// the refresh thread, so no refresh may start before construction finishes.
		/// </summary>
		private SetStateDelegate setStateDelegate;

		/// <summary>
		/// Designer-only constructor. It builds the controls but no toolbar, bitmaps, history table
		/// or remote instrument, so any refresh or display method would fail on this instance.
		/// </summary>
		public ECordTopForm()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			}
			catch(Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		/// <summary>
		/// Order matters here: the toolbar must exist before buttons are disabled, and the history
		/// table must exist before the view is bound and AutoSize measures it. Any exception leaves
		/// the form partly built and is swallowed with no log.
		/// </summary>
		public ECordTopForm(int port)
		{

			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				// Configure > eCord preferences may change the pressure units; the page follows them.
				AddMenu(this).MenuCommands[1].MenuCommands[0].Click += new EventHandler(preferences_Closed);
				toolbar = AddToolbar();

				yellowLED = this.LoadBitmap("Talrelor.ACQUITY.Images.YellowLED.gif");
				greenLED = this.LoadBitmap("Talrelor.ACQUITY.Images.GreenLED.gif");
				redLED = this.LoadBitmap("Talrelor.ACQUITY.Images.RedLED.gif");

				comPort = port;
				Size = new Size(ConsoleStyles.Width_DefaultScreen, ConsoleStyles.Height_DefaultScreen);
				ConsoleStyles.ChangeBackground(this, BackgroundStyleType.Primary);
				Dock = DockStyle.Fill;
				// A value far in the past makes the first Activated event refresh at once.
				timeLastActivated = DateTime.Now.AddSeconds(-1200000.0);

				CreateHistoryTable();
				ConsoleStyles.ChangeBackground(history, BackgroundStyleType.Secondary);
				history.HeaderBackColor = ConsoleStyles.GetColor(BackgroundStyleType.Tertiary);
				history.AlternatingBackColor = Color.Ivory;

				historyView = new DataView(historyData.Tables[0]);
				history.SetDataBinding(historyView, "");

				historyView.AllowNew = false;
				historyView.AllowEdit = false;
				historyView.AllowDelete = false;

				// The table is still empty here, so each column is sized to fit its caption alone.
				AutoSize();

				// Create the remote object
				CreateRemoteInstrument();

				toolbar.EnableButton(ConsoleToolBar.ToolButton.Refresh, false);
				toolbar.EnableButton(ConsoleToolBar.ToolButton.Print, false);
				toolbar.EnableButton(ConsoleToolBar.ToolButton.Tool, false);

				// Init delegate for setting work in progress state.
				setStateDelegate = new SetStateDelegate(SetState);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Virtual so a subclass can supply another instrument object. A remote link that reads the
		/// chip itself (RemoteECord of the stand-alone reader) is used as it is; otherwise the "as"
		/// cast leaves iRemoteSM null if the object does not implement IRemoteSM, and ReadDataProc
		/// and DisplayData check for that case.
		/// </summary>
		protected virtual void CreateRemoteInstrument()
		{
			string instrumentType = Identity.Info().InstrumentType;
			// this is done to ensure synchronous modules
			iRemoteSM = (object)(Globals.Remote as IRemoteSmartColumn) ?? Globals.GetRemoteInstrument<CachedRemoteSMAdapter>(instrumentType) as IRemoteSM;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// A refresh thread still reading would otherwise call Invoke on a disposed form.
				if (refreshThread != null && refreshThread.IsAlive)
				{
					refreshThread.Abort();
				}

			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ECordTopForm));
			this.label4 = new Talrelor.DALLENOR.ConsoleLabel();
			this.label5 = new Talrelor.DALLENOR.ConsoleLabel();
			this.columnName = new Talrelor.DALLENOR.ConsoleLabel();
			this.firstInjectionDate = new Talrelor.DALLENOR.ConsoleLabel();
			this.label19 = new Talrelor.DALLENOR.ConsoleLabel();
			this.label16 = new Talrelor.DALLENOR.ConsoleLabel();
			this.lastInjectionDate = new Talrelor.DALLENOR.ConsoleLabel();
			this.maxPressureDate = new Talrelor.DALLENOR.ConsoleLabel();
			this.maxTemperatureDate = new Talrelor.DALLENOR.ConsoleLabel();
			this.serialNumber = new Talrelor.DALLENOR.ConsoleLabel();
			this.injectionCounter = new Talrelor.DALLENOR.MaintenanceCounterControl();
			this.label13 = new Talrelor.DALLENOR.ConsoleLabel();
			this.label14 = new Talrelor.DALLENOR.ConsoleLabel();
			this.panel1 = new Talrelor.DALLENOR.ConsolePanel();
			this.consoleLabel3 = new Talrelor.DALLENOR.ConsoleLabel();
			this.queueCounter = new Talrelor.DALLENOR.MaintenanceCounterControl();
			this.consoleLabel2 = new Talrelor.DALLENOR.ConsoleLabel();
			this.sampleCounter = new Talrelor.DALLENOR.MaintenanceCounterControl();
			this.consoleLabel1 = new Talrelor.DALLENOR.ConsoleLabel();
			this.label15 = new Talrelor.DALLENOR.ConsoleLabel();
			this.maxTemperature = new Talrelor.DALLENOR.ConsoleLabel();
			this.maxPressure = new Talrelor.DALLENOR.ConsoleLabel();
			this.panel2 = new Talrelor.DALLENOR.ConsolePanel();
			this.maxPressureUnits = new Talrelor.DALLENOR.ConsoleLabel();
			this.maxTemperatureUnits = new Talrelor.DALLENOR.ConsoleLabel();
			this.label2 = new Talrelor.DALLENOR.ConsoleLabel();
			this.panel3 = new Talrelor.DALLENOR.ConsolePanel();
			this.eCordLED = new System.Windows.Forms.PictureBox();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.history = new System.Windows.Forms.DataGrid();
			this.eCordStateText = new Talrelor.DALLENOR.ConsoleLabel();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.firstInjectionDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lastInjectionDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maxPressureDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maxTemperatureDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.serialNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.injectionCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.queueCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maxTemperature)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maxPressure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.maxPressureUnits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maxTemperatureUnits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel3)).BeginInit();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.eCordLED)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.history)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eCordStateText)).BeginInit();
			this.SuspendLayout();
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.label4.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.label4.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormLabel;
			this.label4.DecimalPlaces = -1;
			this.label4.Exclusive = false;
			resources.ApplyResources(this.label4, "label4");
			this.label4.ForeColor = System.Drawing.Color.SlateGray;
			this.label4.Name = "label4";
			this.label4.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.label4.Offline = false;
			this.label4.WordWrap = false;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.label5.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.label5.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormLabel;
			this.label5.DecimalPlaces = -1;
			this.label5.Exclusive = false;
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = System.Drawing.Color.SlateGray;
			this.label5.Name = "label5";
			this.label5.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.label5.Offline = false;
			this.label5.WordWrap = false;
			// 
			// columnName
			// 
			this.columnName.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.columnName.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.columnName.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormBigLabel;
			this.columnName.DecimalPlaces = -1;
			this.columnName.Exclusive = false;
			resources.ApplyResources(this.columnName, "columnName");
			this.columnName.ForeColor = System.Drawing.Color.Navy;
			this.columnName.Name = "columnName";
			this.columnName.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.columnName.Offline = false;
			this.columnName.WordWrap = false;
			// 
			// firstInjectionDate
			// 
			this.firstInjectionDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.firstInjectionDate.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.firstInjectionDate.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormBigLabel;
			this.firstInjectionDate.DecimalPlaces = -1;
			this.firstInjectionDate.Exclusive = false;
			resources.ApplyResources(this.firstInjectionDate, "firstInjectionDate");
			this.firstInjectionDate.ForeColor = System.Drawing.Color.Navy;
			this.firstInjectionDate.Name = "firstInjectionDate";
			this.firstInjectionDate.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.firstInjectionDate.Offline = false;
			this.firstInjectionDate.WordWrap = false;
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.label19.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.label19.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormLabel;
			this.label19.DecimalPlaces = -1;
			this.label19.Exclusive = false;
			resources.ApplyResources(this.label19, "label19");
			this.label19.ForeColor = System.Drawing.Color.SlateGray;
			this.label19.Name = "label19";
			this.label19.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.label19.Offline = false;
			this.label19.WordWrap = false;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.label16.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.label16.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormLabel;
			this.label16.DecimalPlaces = -1;
			this.label16.Exclusive = false;
			resources.ApplyResources(this.label16, "label16");
			this.label16.ForeColor = System.Drawing.Color.SlateGray;
			this.label16.Name = "label16";
			this.label16.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.label16.Offline = false;
			this.label16.WordWrap = false;
			// 
			// lastInjectionDate
			// 
			this.lastInjectionDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.lastInjectionDate.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.lastInjectionDate.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormBigLabel;
			this.lastInjectionDate.DecimalPlaces = -1;
			this.lastInjectionDate.Exclusive = false;
			resources.ApplyResources(this.lastInjectionDate, "lastInjectionDate");
			this.lastInjectionDate.ForeColor = System.Drawing.Color.Navy;
			this.lastInjectionDate.Name = "lastInjectionDate";
			this.lastInjectionDate.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.lastInjectionDate.Offline = false;
			this.lastInjectionDate.WordWrap = false;
			this.lastInjectionDate.Click += new System.EventHandler(this.label3_Click);
			// 
			// maxPressureDate
			// 
			this.maxPressureDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.maxPressureDate.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.maxPressureDate.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormBigLabel;
			this.maxPressureDate.DecimalPlaces = -1;
			this.maxPressureDate.Exclusive = false;
			resources.ApplyResources(this.maxPressureDate, "maxPressureDate");
			this.maxPressureDate.ForeColor = System.Drawing.Color.Navy;
			this.maxPressureDate.Name = "maxPressureDate";
			this.maxPressureDate.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.maxPressureDate.Offline = false;
			this.maxPressureDate.WordWrap = false;
			// 
			// maxTemperatureDate
			// 
			this.maxTemperatureDate.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.maxTemperatureDate.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.maxTemperatureDate.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormBigLabel;
			this.maxTemperatureDate.DecimalPlaces = -1;
			this.maxTemperatureDate.Exclusive = false;
			resources.ApplyResources(this.maxTemperatureDate, "maxTemperatureDate");
			this.maxTemperatureDate.ForeColor = System.Drawing.Color.Navy;
			this.maxTemperatureDate.Name = "maxTemperatureDate";
			this.maxTemperatureDate.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.maxTemperatureDate.Offline = false;
			this.maxTemperatureDate.WordWrap = false;
			// 
			// serialNumber
			// 
			this.serialNumber.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.serialNumber.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.serialNumber.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormBigLabel;
			this.serialNumber.DecimalPlaces = -1;
			this.serialNumber.Exclusive = false;
			resources.ApplyResources(this.serialNumber, "serialNumber");
			this.serialNumber.ForeColor = System.Drawing.Color.Navy;
			this.serialNumber.Name = "serialNumber";
			this.serialNumber.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.serialNumber.Offline = false;
			this.serialNumber.WordWrap = false;
			// 
			// injectionCounter
			// 
			this.injectionCounter.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.injectionCounter.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormReadoutBold;
			this.injectionCounter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.injectionCounter.DecimalPlaces = 0;
			this.injectionCounter.Exclusive = false;
			resources.ApplyResources(this.injectionCounter, "injectionCounter");
			this.injectionCounter.ForeColor = System.Drawing.Color.Navy;
			this.injectionCounter.Name = "injectionCounter";
			this.injectionCounter.Offline = false;
			this.injectionCounter.Threshold = 0;
			this.injectionCounter.Value = 0;
			this.injectionCounter.Click += new System.EventHandler(this.injectionCounter_Click);
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.label13.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.label13.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormLabel;
			this.label13.DecimalPlaces = -1;
			this.label13.Exclusive = false;
			resources.ApplyResources(this.label13, "label13");
			this.label13.ForeColor = System.Drawing.Color.SlateGray;
			this.label13.Name = "label13";
			this.label13.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.label13.Offline = false;
			this.label13.WordWrap = false;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.label14.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.label14.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormLabel;
			this.label14.DecimalPlaces = -1;
			this.label14.Exclusive = false;
			resources.ApplyResources(this.label14, "label14");
			this.label14.ForeColor = System.Drawing.Color.SlateGray;
			this.label14.Name = "label14";
			this.label14.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.label14.Offline = false;
			this.label14.WordWrap = false;
			this.label14.Click += new System.EventHandler(this.label14_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.panel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.panel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Default;
			this.panel1.Controls.Add(this.consoleLabel3);
			this.panel1.Controls.Add(this.queueCounter);
			this.panel1.Controls.Add(this.consoleLabel2);
			this.panel1.Controls.Add(this.sampleCounter);
			this.panel1.Controls.Add(this.consoleLabel1);
			this.panel1.Controls.Add(this.label15);
			this.panel1.Controls.Add(this.injectionCounter);
			this.panel1.Exclusive = false;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.ForeColor = System.Drawing.Color.Red;
			this.panel1.Name = "panel1";
			this.panel1.Offline = false;
			// 
			// consoleLabel3
			// 
			this.consoleLabel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.consoleLabel3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormLabel;
			this.consoleLabel3.DecimalPlaces = -1;
			this.consoleLabel3.Exclusive = false;
			resources.ApplyResources(this.consoleLabel3, "consoleLabel3");
			this.consoleLabel3.ForeColor = System.Drawing.Color.SlateGray;
			this.consoleLabel3.Name = "consoleLabel3";
			this.consoleLabel3.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.consoleLabel3.Offline = false;
			this.consoleLabel3.WordWrap = false;
			// 
			// queueCounter
			// 
			this.queueCounter.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.queueCounter.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormReadoutBold;
			this.queueCounter.DecimalPlaces = 0;
			this.queueCounter.Exclusive = false;
			resources.ApplyResources(this.queueCounter, "queueCounter");
			this.queueCounter.ForeColor = System.Drawing.Color.Navy;
			this.queueCounter.Name = "queueCounter";
			this.queueCounter.Offline = false;
			this.queueCounter.Threshold = 0;
			this.queueCounter.Value = 0;
			// 
			// consoleLabel2
			// 
			this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormLabel;
			this.consoleLabel2.DecimalPlaces = -1;
			this.consoleLabel2.Exclusive = false;
			resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
			this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
			this.consoleLabel2.Name = "consoleLabel2";
			this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.consoleLabel2.Offline = false;
			this.consoleLabel2.WordWrap = false;
			// 
			// sampleCounter
			// 
			this.sampleCounter.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.sampleCounter.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormReadoutBold;
			this.sampleCounter.DecimalPlaces = 0;
			this.sampleCounter.Exclusive = false;
			resources.ApplyResources(this.sampleCounter, "sampleCounter");
			this.sampleCounter.ForeColor = System.Drawing.Color.Navy;
			this.sampleCounter.Name = "sampleCounter";
			this.sampleCounter.Offline = false;
			this.sampleCounter.Threshold = 0;
			this.sampleCounter.Value = 0;
			// 
			// consoleLabel1
			// 
			this.consoleLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.consoleLabel1.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.consoleLabel1.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormLabel;
			this.consoleLabel1.DecimalPlaces = -1;
			this.consoleLabel1.Exclusive = false;
			resources.ApplyResources(this.consoleLabel1, "consoleLabel1");
			this.consoleLabel1.ForeColor = System.Drawing.Color.SlateGray;
			this.consoleLabel1.Name = "consoleLabel1";
			this.consoleLabel1.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.consoleLabel1.Offline = false;
			this.consoleLabel1.WordWrap = false;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.label15.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.label15.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormLabel;
			this.label15.DecimalPlaces = -1;
			this.label15.Exclusive = false;
			resources.ApplyResources(this.label15, "label15");
			this.label15.ForeColor = System.Drawing.Color.SlateGray;
			this.label15.Name = "label15";
			this.label15.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.label15.Offline = false;
			this.label15.WordWrap = false;
			// 
			// maxTemperature
			// 
			this.maxTemperature.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.maxTemperature.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.maxTemperature.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormBigLabel;
			this.maxTemperature.DecimalPlaces = -1;
			this.maxTemperature.Exclusive = false;
			resources.ApplyResources(this.maxTemperature, "maxTemperature");
			this.maxTemperature.ForeColor = System.Drawing.Color.Navy;
			this.maxTemperature.Name = "maxTemperature";
			this.maxTemperature.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.maxTemperature.Offline = false;
			this.maxTemperature.WordWrap = false;
			this.maxTemperature.Click += new System.EventHandler(this.label22_Click);
			// 
			// maxPressure
			// 
			this.maxPressure.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.maxPressure.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.maxPressure.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormBigLabel;
			this.maxPressure.DecimalPlaces = -1;
			this.maxPressure.Exclusive = false;
			resources.ApplyResources(this.maxPressure, "maxPressure");
			this.maxPressure.ForeColor = System.Drawing.Color.Navy;
			this.maxPressure.Name = "maxPressure";
			this.maxPressure.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.maxPressure.Offline = false;
			this.maxPressure.WordWrap = false;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.panel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.panel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Default;
			this.panel2.Controls.Add(this.maxPressureUnits);
			this.panel2.Controls.Add(this.maxTemperatureUnits);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.maxPressure);
			this.panel2.Controls.Add(this.maxPressureDate);
			this.panel2.Controls.Add(this.maxTemperature);
			this.panel2.Controls.Add(this.maxTemperatureDate);
			this.panel2.Exclusive = false;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.ForeColor = System.Drawing.Color.Red;
			this.panel2.Name = "panel2";
			this.panel2.Offline = false;
			// 
			// maxPressureUnits
			// 
			this.maxPressureUnits.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.maxPressureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.maxPressureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormLabel;
			this.maxPressureUnits.DecimalPlaces = -1;
			this.maxPressureUnits.Exclusive = false;
			resources.ApplyResources(this.maxPressureUnits, "maxPressureUnits");
			this.maxPressureUnits.ForeColor = System.Drawing.Color.SlateGray;
			this.maxPressureUnits.Name = "maxPressureUnits";
			this.maxPressureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.maxPressureUnits.Offline = false;
			this.maxPressureUnits.WordWrap = false;
			// 
			// maxTemperatureUnits
			// 
			this.maxTemperatureUnits.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.maxTemperatureUnits.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.maxTemperatureUnits.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormLabel;
			this.maxTemperatureUnits.DecimalPlaces = -1;
			this.maxTemperatureUnits.Exclusive = false;
			resources.ApplyResources(this.maxTemperatureUnits, "maxTemperatureUnits");
			this.maxTemperatureUnits.ForeColor = System.Drawing.Color.SlateGray;
			this.maxTemperatureUnits.Name = "maxTemperatureUnits";
			this.maxTemperatureUnits.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.maxTemperatureUnits.Offline = false;
			this.maxTemperatureUnits.WordWrap = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.label2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.label2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormLabel;
			this.label2.DecimalPlaces = -1;
			this.label2.Exclusive = false;
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = System.Drawing.Color.SlateGray;
			this.label2.Name = "label2";
			this.label2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.label2.Offline = false;
			this.label2.WordWrap = false;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.panel3.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Secondary;
			this.panel3.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Default;
			this.panel3.Controls.Add(this.columnName);
			this.panel3.Controls.Add(this.label13);
			this.panel3.Controls.Add(this.serialNumber);
			this.panel3.Controls.Add(this.label14);
			this.panel3.Exclusive = false;
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.ForeColor = System.Drawing.Color.Red;
			this.panel3.Name = "panel3";
			this.panel3.Offline = false;
			// 
			// eCordLED
			// 
			resources.ApplyResources(this.eCordLED, "eCordLED");
			this.eCordLED.Name = "eCordLED";
			this.eCordLED.TabStop = false;
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// columnHeader11
			// 
			resources.ApplyResources(this.columnHeader11, "columnHeader11");
			// 
			// history
			// 
			this.history.AllowSorting = false;
			this.history.AlternatingBackColor = System.Drawing.SystemColors.Info;
			resources.ApplyResources(this.history, "history");
			this.history.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.history.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.history.CaptionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(226)), ((System.Byte)(234)), ((System.Byte)(243)));
			this.history.CaptionForeColor = System.Drawing.Color.SlateGray;
			this.history.DataMember = "";
			this.history.ForeColor = System.Drawing.Color.Navy;
			this.history.GridLineColor = System.Drawing.Color.SteelBlue;
			this.history.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(183)), ((System.Byte)(203)), ((System.Byte)(225)));
			this.history.HeaderForeColor = System.Drawing.Color.Navy;
			this.history.Name = "history";
			// 
			// eCordStateText
			// 
			this.eCordStateText.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.eCordStateText.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Primary;
			this.eCordStateText.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.FormBigLabel;
			this.eCordStateText.DecimalPlaces = -1;
			this.eCordStateText.Exclusive = false;
			resources.ApplyResources(this.eCordStateText, "eCordStateText");
			this.eCordStateText.ForeColor = System.Drawing.Color.Navy;
			this.eCordStateText.Name = "eCordStateText";
			this.eCordStateText.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Numeric;
			this.eCordStateText.Offline = false;
			this.eCordStateText.WordWrap = false;
			// 
			// ECordTopForm
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(213)), ((System.Byte)(223)), ((System.Byte)(238)));
			this.ControlBox = false;
			this.Controls.Add(this.history);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.firstInjectionDate);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.lastInjectionDate);
			this.Controls.Add(this.eCordLED);
			this.Controls.Add(this.eCordStateText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.Name = "ECordTopForm";
			this.Deactivate += new System.EventHandler(this.ECordTopForm_Deactivate);
			this.Activated += new System.EventHandler(this.ColumnForm_Activated);
			this.Load += new System.EventHandler(this.ColumnForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firstInjectionDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lastInjectionDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maxPressureDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maxTemperatureDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.serialNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.injectionCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.queueCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maxTemperature)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maxPressure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.maxPressureUnits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maxTemperatureUnits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panel3)).EndInit();
			this.panel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.eCordLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.history)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eCordStateText)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void menuItemColumn_Click(object sender, System.EventArgs e)
		{
			ChangeColumn cc = new ChangeColumn();

			cc.ShowDialog();
		}

		private void progressBar6_Click(object sender, System.EventArgs e)
		{
			ChangeColumn cc = new ChangeColumn();

			cc.ShowDialog();
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			AddLogEntry ale = new AddLogEntry();
			ale.ShowDialog();
		}

		private void SetLeakDetected(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		/// <summary>
		/// Static, so other screens can build this menu for any form: Control (disabled), Configure
		/// with eCord preferences, Maintain with log entry, Troubleshoot with service items, and
		/// Help. The menu is added to the form's controls and returned.
		/// </summary>
		public static MenuControl AddMenu(Form f)
		{
			MenuControl mc = Globals.CreateMenu();

			//
			// Control
			//

			MenuCommand g1 = new MenuCommand("Control");
			mc.MenuCommands.Add(g1);

			g1.Enabled = false;

			//
			// Configure
			//
			MenuCommand g2 = new MenuCommand("Configure");
			mc.MenuCommands.Add(g2);
			MenuCommand c1;
			g2.MenuCommands.AddRange(new MenuCommand[] {
					c1 = new MenuCommand("eCord preferences...")
				});
			c1.Click += new EventHandler(preferences_Click);

			//
			// Maintain
			//
			MenuCommand g3 = new MenuCommand("Maintain");
			mc.MenuCommands.Add(g3);
			g3.MenuCommands.AddRange(new MenuCommand[] {
					new MenuCommand("Create log entry...", new EventHandler(addLogMenu_Click))
				});

			//
			// Troubleshoot
			//
			MenuCommand g4 = new MenuCommand("Troubleshoot");
			mc.MenuCommands.Add(g4);

			// Add any menu items
			Globals.AddServiceMenuItems(g4);

			//
			// Help
			//
			Globals.AddHelpMenu(mc);

			f.Controls.Add(mc);
			return mc;
		}

		private void about_Click(object sender, System.EventArgs e)
		{
			AboutForm af = new AboutForm();
			af.ShowDialog();
		}

		
		private void label22_Click(object sender, System.EventArgs e)
		{
		
		}

		private void label3_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Clears the grid styles before the tables they map to, then drops both objects.
		/// </summary>
		private void DestroyHistoryTable()
		{
			history.TableStyles.Clear();
			historyData.Tables.Clear();
			tableStyle.GridColumnStyles.Clear();

			tableStyle = null;
			historyData = null;
		}

		/// <summary>
		/// Builds a nine-column table and a matching grid style named "ColumnHistory". Each
		/// DataColumn caption becomes the header of the DataGridTextBoxColumn with the same mapping
		/// name. The pressure header reads Globals.PressureUnits at build time, which is why
		/// ColumnForm_Activated, tool_Click and preferences_Closed rebuild the table when units change. Only the temperature column
		/// has a "N1" format (one decimal place).
		/// </summary>
		private void CreateHistoryTable()
		{
			historyData = new System.Data.DataSet();
			tableStyle = new System.Windows.Forms.DataGridTableStyle();
			tableStyle.BackColor = ConsoleStyles.GetColor(BackgroundStyleType.Secondary);
			tableStyle.AlternatingBackColor = Color.Ivory;
			tableStyle.HeaderBackColor = ConsoleStyles.GetColor(BackgroundStyleType.Tertiary);
			tableStyle.MappingName = "ColumnHistory";

			historyData.Tables.Add("ColumnHistory");

			DataColumn t = historyData.Tables[0].Columns.Add("RowNumber", typeof(uint));
			t.Caption = "#";
			DataGridTextBoxColumn tableColumn = new DataGridTextBoxColumn();
			tableColumn.HeaderText = t.Caption;
			tableColumn.MappingName = "RowNumber";
			tableStyle.GridColumnStyles.Add(tableColumn);

			t = historyData.Tables[0].Columns.Add("DateStarted", typeof(string));
			t.Caption = "Date Started";
			tableColumn = new DataGridTextBoxColumn();
			tableColumn.HeaderText = t.Caption;
			tableColumn.MappingName = "DateStarted";
			tableStyle.GridColumnStyles.Add(tableColumn);

			t = historyData.Tables[0].Columns.Add("SampleSetName", typeof(string));
			t.Caption = "Sample Set Name";
			tableColumn = new DataGridTextBoxColumn();
			tableColumn.HeaderText = t.Caption;
			tableColumn.MappingName = "SampleSetName";
			tableStyle.GridColumnStyles.Add(tableColumn);

			t = historyData.Tables[0].Columns.Add("UserName", typeof(string));
			t.Caption = "User Name";
			tableColumn = new DataGridTextBoxColumn();
			tableColumn.HeaderText = t.Caption;
			tableColumn.MappingName = "UserName";
			tableStyle.GridColumnStyles.Add(tableColumn);

			t = historyData.Tables[0].Columns.Add("SystemName", typeof(string));
			t.Caption = "System Name";
			tableColumn = new DataGridTextBoxColumn();
			tableColumn.HeaderText = t.Caption;
			tableColumn.MappingName = "SystemName";
			tableStyle.GridColumnStyles.Add(tableColumn);

			t = historyData.Tables[0].Columns.Add("Injections", typeof(uint));
			t.Caption = "Injections";
			tableColumn = new DataGridTextBoxColumn();
			tableColumn.HeaderText = t.Caption;
			tableColumn.MappingName = "Injections";
			tableStyle.GridColumnStyles.Add(tableColumn);

			t = historyData.Tables[0].Columns.Add("Samples", typeof(uint));
			t.Caption = "Samples";
			tableColumn = new DataGridTextBoxColumn();
			tableColumn.HeaderText = t.Caption;
			tableColumn.MappingName = "Samples";
			tableStyle.GridColumnStyles.Add(tableColumn);

			t = historyData.Tables[0].Columns.Add("MaxPressure", typeof(float));
			t.Caption = "Max " +Globals.PressureUnits;
			tableColumn = new DataGridTextBoxColumn();
			tableColumn.HeaderText = t.Caption;
			tableColumn.MappingName = "MaxPressure";
			tableStyle.GridColumnStyles.Add(tableColumn);

			t = historyData.Tables[0].Columns.Add("MaxTemperature", typeof(float));
			t.Caption = "Max °C";
			tableColumn = new DataGridTextBoxColumn();
			tableColumn.Format = "N1";
			tableColumn.HeaderText = t.Caption;
			tableColumn.MappingName = "MaxTemperature";
			tableStyle.GridColumnStyles.Add(tableColumn);

			history.TableStyles.Add(tableStyle);
			
			// Rebinding is needed each time, because a rebuilt table replaces the one the old view
			// wrapped.
			historyView = new System.Data.DataView(historyData.Tables[0]);
			history.SetDataBinding(historyView, "");
			historyView.AllowNew = false;
			historyView.AllowEdit = false;
			historyView.AllowDelete = false;
		}

		/// <summary>
		/// The int and float arguments are converted by DataRow to the column types (uint, float).
		/// Only the Rows.Add call is guarded; a failure there is logged and the row is skipped.
		/// </summary>
		private void AddHistoryRow(int ssNumber, string dateStarted, string sampleSetName, string userName, string systemName, int injections, int samples, float maxPressure, float maxTemperature)
		{
			DataRow dr = historyData.Tables[0].NewRow();
			dr["RowNumber"] = ssNumber;
			dr["DateStarted"] = dateStarted;
			dr["SampleSetName"] = sampleSetName;
			dr["UserName"] = userName;
			dr["SystemName"] = systemName;
			dr["Injections"] = injections;
			dr["Samples"] = samples;
			dr["MaxPressure"] = maxPressure;
			dr["MaxTemperature"] = maxTemperature;
			try
			{
				historyData.Tables[0].Rows.Add(dr);
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex, "Error in ECordTopForm.AddHistoryRow");
			}
		}

		private void AutoSize()
		{
			foreach(DataColumn c in historyData.Tables[0].Columns)
				AutoSizeColumn(c.ColumnName);
		}

		/// <summary>
		/// Width is the widest of the caption and every cell text, each measured with the grid font
		/// and a 500-pixel layout limit, plus 16 pixels of padding. For example, a caption of 60 px
		/// and cells of up to 90 px give a width of 106. Cells are read through the grid indexer,
		/// so the view order is used.
		/// </summary>
		private void AutoSizeColumn(string columnName)
		{
			int rows = historyData.Tables["ColumnHistory"].Rows.Count;
			Graphics g = Graphics.FromHwnd(history.Handle);
			StringFormat stringFormat = new StringFormat(StringFormat.GenericTypographic);

			float maxwidth = g.MeasureString(historyData.Tables["ColumnHistory"].Columns[columnName].Caption, history.Font, 500, stringFormat).Width;
			SizeF s;

			int column = historyData.Tables["ColumnHistory"].Columns[columnName].Ordinal;

			for (int rowNum = 0; rowNum < rows; rowNum++)
			{
				s = g.MeasureString(history[rowNum, column].ToString(), history.Font, 500, stringFormat);
				if (s.Width>maxwidth) maxwidth=s.Width;
			}

			g.Dispose();
			history.TableStyles["ColumnHistory"].GridColumnStyles[columnName].Width = (int) maxwidth + 16;
		}

		/// <summary>
		/// Reads an embedded resource from the calling assembly, which here is this form's own
		/// assembly. It returns null when no resource has that name.
		/// </summary>
		private Image LoadImage(string imageName)
		{
			Stream stream = Assembly.GetCallingAssembly().GetManifestResourceStream(imageName);
			if (stream != null)
			{
				return new Bitmap(stream);
			}
			return null;
		}

		/// <summary>
		/// Encodes the image as PNG into memory, then copies all of those bytes into a new file,
		/// overwriting any existing file with that name.
		/// </summary>
		private static void SaveImage( Image image, string filename)
		{
			MemoryStream ms = new MemoryStream();
			image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
			ms.Position = 0;
			if (ms.Length > 0)
			{
				BinaryReader inputFileStream = new BinaryReader(ms);
				BinaryWriter outputFileStream = null;

				outputFileStream = new BinaryWriter(new FileStream(filename, FileMode.Create));
				ms.Seek(0, SeekOrigin.Begin);

				int pos = 0;
				try
				{
					// seek was done as the Read did not work
					byte[] imagebytes = new byte[ms.Length];
					inputFileStream.Read(imagebytes, pos, (int)ms.Length);
					outputFileStream.Write(imagebytes, pos, (int)ms.Length);
				}
				catch (EndOfStreamException)
				{
				}

				outputFileStream.Close();
			}
}

		private void GetAndSaveImage(string resourcePath, string filepath)
		{
			// load the image from resources
			Image image = LoadImage(resourcePath);
			// save the image as a png 
			SaveImage(image, filepath);
		}

		/// <summary>
		/// Reads the HTML, replaces the title and inserts an image tag after the body tag, then
		/// writes the result to a new file. Both patterns are case-sensitive and match only
		/// uppercase tags. "." does not cross line breaks, so a title split over lines is left as
		/// it is. A missing input file is logged and no output is written.
		/// </summary>
		private void AddLogo( string inFile, string outFile, string title, int left, int top )
		{
			try
			{
				using (StreamReader sr = new StreamReader(inFile, Encoding.Default))
				{
					string buffer = sr.ReadToEnd();
					// update the output title
					string repl = string.Format("<TITLE>{0}</TITLE>", title);
					buffer = Regex.Replace(buffer, "<TITLE>.*</TITLE>", repl);

					// add the logo
					string s = string.Format("<BODY>\n                <IMG style=\"LEFT:{0}px;WIDTH:144px;POSITION:absolute;TOP:{1}px\" SRC=\"Talrelor_HTML_Logo.png\" HEIGHT=\"76\" WIDTH=\"144\" BORDER=\"0\">", left, top);
					buffer = Regex.Replace(buffer, "<BODY>", s);

					using (StreamWriter sw = new StreamWriter(outFile, false, Encoding.Default))
					{
						sw.Write(buffer);
					}
				}
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex, "Error in ECordTopForm.AddLogo");
			}
		}

		/// <summary>
		/// Runs on refreshThread. Each State assignment is marshalled to the UI thread to show
		/// progress. The three XML properties go into fields for DisplayData. A read that fails, as
		/// when the link drops, is logged and leaves its field and the later ones empty, so no data
		/// of an earlier read is shown. The document zip is only processed when it is non-empty,
		/// and any failure while unpacking is logged without affecting the XML display. DisplayData
		/// is always invoked at the end when the form has a handle, so the buttons are re-enabled
		/// even after a failed read.
		/// </summary>
		private void ReadDataProc()
		{
			if (iRemoteSM != null)
			{
				IRemoteSmartColumn columnInterface = (IRemoteSmartColumn)iRemoteSM;
				byte[] file = new byte[0];
				mxml = sxml = ssxml = null;
				try
				{
					State = "Reading Manufacturing Data";
					mxml = columnInterface.SmartColumnManufacturingData;
					State = "Reading Column Summary Data";
					sxml = columnInterface.SmartColumnSummaryData;
					State = "Reading Column SampleSet Data";
					ssxml = columnInterface.SmartColumnSampleSetAndCommentData;
					State = "Reading Manufacturing Documents ";
					file = columnInterface.ReadSmartColumnManufacturingDataFile();
				}
				catch (Exception ex)
				{
					TraceLog.WriteException(ex, "ECordTopForm.ReadDataProc");
				}
				if (file.Length > 0)
				{
					try 
					{
						// Get TEMP directory
						string tempPath = System.IO.Path.GetTempPath();
						// Append the SystemStyle.Name as a subdirectory to avoid concurrent tool issues
						string tempDir = tempPath;
						// Using a subfolder per system style keeps two tools from writing the same
						// temp files.
						if (Globals.systemStyle.Name != null)
						{
							tempDir = System.IO.Path.Combine(tempPath, Globals.systemStyle.Name);
						}
						if (!System.IO.Directory.Exists(tempDir))
						{
							System.IO.Directory.CreateDirectory(tempDir);
						}
						try 
						{
							// Delete residual files so zip.ReadHTML() will simply timeout
							// instead of generating cryptic error messages in a prompt box.
							System.IO.File.Delete(System.IO.Path.Combine(tempDir, "column.zip"));
							// File.Delete does not throw when the file is absent, so the catch
							// only covers files that are locked or cannot be removed.
							System.IO.File.Delete(System.IO.Path.Combine(tempDir, "batch.html"));
							System.IO.File.Delete(System.IO.Path.Combine(tempDir, "batchQC.html"));
							System.IO.File.Delete(System.IO.Path.Combine(tempDir, "column.html"));
							System.IO.File.Delete(System.IO.Path.Combine(tempDir, "columnQC.html"));
						}
						catch (Exception) 
						{
							// Ignore when delete fails.
						}
						string tempFile = System.IO.Path.Combine(tempDir, "column.zip");
						using (System.IO.FileStream s = new System.IO.FileStream(tempFile, System.IO.FileMode.Create, System.IO.FileAccess.Write))
						{
							s.Write(file, 0, file.Length);
						}

						Licenser.LicenseKey = "YOUR-XCEED-ZIP-LICENSE-KEY";

						// pull out the manufacturing documents
						ZipArchive zip = new ZipArchive(new DiskFile(tempFile)); 
						// The trailing separator stops a sibling folder whose name starts with the
						// same text, such as "ToolX" next to "Tool", from passing the prefix test
						// below.
						string extractRoot = System.IO.Path.GetFullPath(tempDir);
						if (!extractRoot.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
						{
							extractRoot += System.IO.Path.DirectorySeparatorChar;
						}
						// Every entry is checked before anything is copied. One entry that
						// resolves outside the folder aborts the whole extraction, and the outer
						// catch logs it.
						foreach (AbstractFile entry in zip.GetFiles(true))
						{
							string entryPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(extractRoot, entry.FullName.TrimStart('\\', '/')));
							if (!entryPath.StartsWith(extractRoot, StringComparison.OrdinalIgnoreCase))
							{
								throw new InvalidDataException(string.Format("Archive entry '{0}' lies outside the extraction folder.", entry.FullName));
							}
						}
						DiskFolder disk = new DiskFolder(tempDir);
						zip.CopyFilesTo(disk, true, true);

						// extract the images for the html
						this.GetAndSaveImage("Talrelor.ACQUITY.Images.Talrelor_HTML_Logo.png", System.IO.Path.Combine(tempDir, "Talrelor_HTML_Logo.png"));

						// add in the logo to the qc html
						string columnHtml = System.IO.Path.Combine(tempDir, "column.html");
						string columnQCHtml = System.IO.Path.Combine(tempDir, "columnQC.html");
						// The output names add QC to the input names (columnQC.html from
						// column.html). The logo lands at 50 px left and 50
						// px top for the column page, and 50 px left and 80 px top for the batch
						// page.
						AddLogo(columnHtml, columnQCHtml, "Column QC", maxSampleSetRows, maxSampleSetRows);

						// add in the logo to the qc batch html
						string batchHtml = System.IO.Path.Combine(tempDir, "batch.html");
						string batchQCHtml = System.IO.Path.Combine(tempDir, "batchQC.html");
						AddLogo(batchHtml, batchQCHtml, "Batch QC", maxSampleSetRows, 80 );

						refreshCalled = true;
					}
					catch (Exception ex)
					{
						TraceLog.WriteException(ex, "ECordTopForm.ReadDataProc");
					}
				}
			}
			if (IsHandleCreated) 
			{
				Invoke(new MethodInvoker(this.DisplayData));
			}
		}

		/// <summary>
		/// Re-entry guard: a call while a read is still running does nothing. Even so, it always
		/// returns true. Buttons are disabled and the widgets cleared before the thread starts, and
		/// DisplayData undoes both when the read ends.
		/// </summary>
		public bool RefreshColumnInfo()
		{
			if ((refreshThread == null) || (!refreshThread.IsAlive))
			{
				State = string.Empty;				
				toolbar.EnableButton(ConsoleToolBar.ToolButton.Refresh, false);
				toolbar.EnableButton(ConsoleToolBar.ToolButton.Print, false);
				toolbar.EnableButton(ConsoleToolBar.ToolButton.Tool, false);
				ClearData();
				refreshThread = new Thread(new ThreadStart(this.ReadDataProc));
				refreshThread.Name = "Refresh Thread";
				eCordLED.Image = yellowLED;
				refreshThread.Start();
			}
			return true;
		}

		/// <summary>
		/// Runs on the UI thread through Invoke. The XML element indexers return null for a missing
		/// child, and date or number parsing can throw. Either case drops into the catch, which
		/// shows an error and sets the red LED. Buttons are re-enabled in every case. The LED turns
		/// green only if nothing on this path set it red.
		/// </summary>
		private void DisplayData()
		{
			try
			{
				XmlNode m = null, s = null, ss = null;
				if ((mxml != null) && (mxml.Length > 0))
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(mxml);
					m = doc.DocumentElement;
				}
				if ((sxml != null) && (sxml.Length > 0))
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(sxml);
					s = doc.DocumentElement;
				}
				if ((ssxml != null) && (ssxml.Length > 0))
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(ssxml);
					ss = doc.DocumentElement;
				}

				if (m != null)
				{
					string columnType = m["ColumnName"].InnerText;
				}

				if (!demo)
				{
					columnName.Text = "";
					serialNumber.Text = "";
					maxPressure.Text = "";
					maxTemperature.Text = "";
					maxPressureDate.Text = "";
					maxTemperatureDate.Text = "";
					firstInjectionDate.Text = "";
					lastInjectionDate.Text = "";
					injectionCounter.Value = 0;
					sampleCounter.Value = 0;
					queueCounter.Value = 0;
					maxPressureUnits.Visible = false;
					maxTemperatureUnits.Visible = false;
				}

				maxPressureUnits.Text = Globals.PressureUnits;
			
				if (!demo)
				{
					historyData.Tables[0].Clear();
				}

				// An empty summary string is taken to mean no chip was found, even if
				// manufacturing or sample-set data was read.
				if ((iRemoteSM == null) || (sxml == null) || (sxml == ""))
				{
					AcquityMessageBox.Show("The eCord was not found.\nPlease verify that the button is in place, and try again.",
						"eCord Not Found", MessageBoxButtons.OK, AcquityMessageBox.MessageType.Info);
					State = "Error: The eCord was not found.";
					eCordLED.Image = redLED;
				}
				else
				{					
					if (m != null)
					{
						columnName.Text = m["ColumnName"].InnerText;
						// PartNumber and SerialNumber below split this text on the ", " separator
						// set here.
						serialNumber.Text = m["PartNumber"].InnerText + ", " + m["SerialNumber"].InnerText;
					}
					else
					{
						columnName.Text = "";
						serialNumber.Text = "";
					}
					if (s != null && !demo)
					{
						maxPressure.Text = Globals.LocalizePressure( s["MaxPressure"].InnerText );
						maxPressureUnits.Visible = (maxPressure.Text.Length > 0);
						maxTemperature.Text = s["MaxTemperature"].InnerText;
						maxTemperatureUnits.Visible = (maxTemperature.Text.Length > 0);
						// Dates are stored in invariant format and shown as short dates in the
						// current culture.
						maxPressureDate.TruncatedText = DateTime.Parse(s["LastMaxPressure"].InnerText, CultureInfo.InvariantCulture.DateTimeFormat ).ToShortDateString();
						maxTemperatureDate.TruncatedText = DateTime.Parse(s["LastMaxTemperature"].InnerText, CultureInfo.InvariantCulture.DateTimeFormat ).ToShortDateString();
						firstInjectionDate.TruncatedText = DateTime.Parse(s["FirstInjection"].InnerText, CultureInfo.InvariantCulture.DateTimeFormat ).ToShortDateString();
						lastInjectionDate.TruncatedText = DateTime.Parse(s["LastInjection"].InnerText, CultureInfo.InvariantCulture.DateTimeFormat ).ToShortDateString();
						injectionCounter.Threshold = Convert.ToInt32(s["InjectCountThreshold"].InnerText);
						injectionCounter.Value = Convert.ToInt32(s["TotalInjections"].InnerText);
						sampleCounter.Value = Convert.ToInt32(s["TotalSamples"].InnerText);
						queueCounter.Value = Convert.ToInt32(s["TotalQueues"].InnerText);
					}
				}
				// Rows are numbered so that the last one equals the total sample-set count. For
				// example, with queueCounter at 120 the first row is 120 - 50 + 1 = 71, and 50
				// sets fill rows 71 to 120. With 30 or fewer sets, numbering starts at 1.
				if (ss != null && !demo)
				{
					int recentSampleSetNum = 1;
					if (queueCounter.Value > maxSampleSetRows)
					{
						recentSampleSetNum = (int)queueCounter.Value - maxSampleSetRows + 1;
					}

					XmlNodeList ssl = ss["SampleSets"].ChildNodes;
					for (int i = 0; i < ssl.Count; i++)
					{
						XmlNode n = ssl[i];
						string xmlPressureValue = n["MaxPressure"].InnerText;
						// LocalizePressure writes the value in the current culture, and it is read
						// back so below.
						string pressureValue = Globals.LocalizePressure(xmlPressureValue);
						DateTime dt = DateTime.Parse(n["Date"].InnerText, CultureInfo.InvariantCulture.DateTimeFormat );
						string ds = String.Format("{0} {1}", dt.ToShortDateString(), dt.ToShortTimeString());
						AddHistoryRow(recentSampleSetNum + i,
							ds, 
							n["SampleSetName"].InnerText,
							n["UserName"].InnerText,
							n["SystemName"].InnerText,
							(int)Convert.ToSingle(n["TotalInjections"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo), 
							(int)Convert.ToSingle(n["TotalSamples"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo),  
							Convert.ToSingle(pressureValue),  
							Convert.ToSingle(n["MaxTemperature"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo));
							
					}
				}
			}
			catch (Exception eException)
			{
				AcquityMessageBox.Show("Error Reading eCord!", "Error", MessageBoxButtons.OK, AcquityMessageBox.MessageType.Info);
				State = "Error Reading eCord.";
				TraceLog.WriteException(eException, "ECordTopForm.DisplayData");
				eCordLED.Image = redLED;
			}
			toolbar.EnableButton(ConsoleToolBar.ToolButton.Refresh, true);
			toolbar.EnableButton(ConsoleToolBar.ToolButton.Print, true);
			toolbar.EnableButton(ConsoleToolBar.ToolButton.Tool, true);
			if (eCordLED.Image != redLED)
			{
				eCordLED.Image = greenLED;
				State = string.Empty;
			}
		}

		void ColumnForm_Load(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Limits the new threshold to 0 through 1,000,000. The local counter is updated before the
		/// value is written to the chip, so a failed write leaves the screen showing a threshold
		/// the chip does not hold.
		/// </summary>
		void injectionCounter_Click(object sender, System.EventArgs e)
		{
			SetMaintenanceLevelForm setMaintenanceLevelForm = new SetMaintenanceLevelForm(
				"column total injections", injectionCounter, null, "Preparing_the_System/Column_Considerations/configuring_the_column_injections_maintenance_threshold.htm");
			setMaintenanceLevelForm.Title = "Column Total Injections Indicator";
			setMaintenanceLevelForm.Minimum = 0;
			setMaintenanceLevelForm.Maximum = 1000000;
			if (setMaintenanceLevelForm.ShowDialog() == DialogResult.OK)
			{
				IRemoteSmartColumn columnInterface = (IRemoteSmartColumn)iRemoteSM;
				injectionCounter.Threshold = (int)setMaintenanceLevelForm.Setting;
				// set the new threshold
				columnInterface.SetSmartColumnInjectionCountThreshold( (int)setMaintenanceLevelForm.Setting );
			}
		}



		/// <summary>
		/// A change in pressure units since the last activation rebuilds the history table, which
		/// also empties it. The one-minute refresh below then fills it again if it is due.
		/// </summary>
		private void ColumnForm_Activated(object sender, System.EventArgs e)
		{
			if (pressureUnits != Globals.PressureUnits)
			{
				DestroyHistoryTable();
				CreateHistoryTable();
				pressureUnits = Globals.PressureUnits;
			}

			//Refresh the column data upon form activation, but do so only if
			//at least a minute has elapsed since the last update. This should
			//be a big enough time gap to avoid circumventing the distinction
			//between a new activation and a reactivation upon return to this
			//form from another form or app. Reactivation messages don't seem
			//to be persistent at more than 1 minute intervals, if at all.
			if ((DateTime.Now - this.timeLastActivated).TotalMinutes >= 1)
			{
				RefreshColumnInfo();
				this.timeLastActivated = DateTime.Now;
			}

			F1HelpFilter.SetHelpID(this, null, "Planning_System_Maintenance/Maintaining_the_column/monitoring_column_use_and_history.htm");
		}

		private void refresh_Click(object sender, System.EventArgs e)
		{			
			RefreshColumnInfo();
		}

		/// <summary>
		/// A chosen port 3 becomes the string "COM3:", which is written to the remote eCord and the
		/// window title before a fresh read; a changed unit rebuilds the history table.
		/// </summary>
		private void tool_Click(object sender, System.EventArgs e)
		{
			SelectComPort selectPort = new SelectComPort();
			selectPort.comPort = comPort;
			if (selectPort.ShowDialog(this) == DialogResult.OK)
			{
				comPort = selectPort.comPort;
				string s = String.Format("COM{0}:", comPort);
				Globals.theParentForm.Text = Globals.theParentForm.Text.Replace((Globals.Remote as RemoteECord).ComPort, s);
				(Globals.Remote as RemoteECord).ComPort = s;
				if (pressureUnits != Globals.PressureUnits)
				{
					DestroyHistoryTable();
					CreateHistoryTable();
					pressureUnits = Globals.PressureUnits;
				}
				RefreshColumnInfo();
			}
		}

		/// <summary>
		/// Builds a plain-text report from what the screen currently shows, not from the chip, so
		/// it reflects the last successful read. Rows come from the table in insertion order, and
		/// nothing is printed unless the print dialog returns OK.
		/// </summary>
		private void print_Click(object sender, System.EventArgs e)
		{
			AcquityPrintDocument pd = new AcquityPrintDocument("Column Report");

			StringBuilder s = new StringBuilder();
			s.AppendFormat("\r\nType: {0}\r\n", this.ColumnName);
			s.AppendFormat("Part Number: {0}\r\n", this.PartNumber);
			s.AppendFormat("Serial Number: {0}\r\n", this.SerialNumber);

			s.AppendFormat("\r\nTotal Injections: {0}\r\n", this.injectionCounter.Value);
			s.AppendFormat("Total Samples: {0}\r\n", this.sampleCounter.Value);
			s.AppendFormat("Total Sample Sets: {0}\r\n", this.queueCounter.Value);

			s.AppendFormat("\r\nMaximum Pressure: {0} {1} on {2}\r\n", this.maxPressure.Text, pressureUnits, this.maxPressureDate.Text);
			s.AppendFormat("Maximum Temperature: {0}° C on {1}\r\n", this.maxTemperature.Text, this.maxTemperatureDate.Text);

			s.AppendFormat("\r\nFirst Injection: {0}\r\n", this.firstInjectionDate.Text);
			s.AppendFormat("Last Injection: {0}\r\n\r\n", this.lastInjectionDate.Text);
			pd.AddText(s.ToString());
			s.Length = 0;
			if ((historyData != null) && (historyData.Tables[0] != null))
			{
				System.Drawing.Font courier = new Font("Arial", 10, System.Drawing.FontStyle.Italic);
				DataTable dt = historyData.Tables[0];
				if (dt != null)
				{
					foreach (DataRow dr in dt.Rows)
					{
						s.Length = 0;
						uint ssNumber = (uint)dr["RowNumber"];
						s.AppendFormat("{0}:", ssNumber);
						// add padding
						if (ssNumber<10)
						{
							s.Append("  ");
						}
						else if (ssNumber< 100)
						{
							s.Append(" ");
						}
						s.AppendFormat("  Started: {0} Sample: {1}\r\n", dr["DateStarted"], dr["SampleSetName"]);
						s.AppendFormat("       User: {0}  System: {1}\r\n", dr["UserName"], dr["SystemName"]);
						s.AppendFormat("       Injections: {0} Samples: {1}\r\n", dr["Injections"], dr["Samples"]);
						s.AppendFormat("       Max Pressure: {0} {1} Max Temperature: {2}° C \r\n",dr["MaxPressure"], pressureUnits, dr["MaxTemperature"]);
						s.Append("\r\n");
						string data = s.ToString();
						
						pd.AddText(data, courier);
					}
				}
			}
			PrintDialog printDialog = new PrintDialog();
			printDialog.Document = pd;
			if (printDialog.ShowDialog() == DialogResult.OK)
			{
				pd.PrinterSettings = printDialog.PrinterSettings;
				pd.Print();
			}
		}

		public static void preferences_Click(object sender, System.EventArgs e)
		{
			ColumnPreferences cp = new ColumnPreferences();

			cp.ShowDialog();
		}

		/// <summary>
		/// Runs after preferences_Click from this page's menu. Changed units rebuild the history
		/// table as on activation, and the chip is read again to show its values in them.
		/// </summary>
		private void preferences_Closed(object sender, System.EventArgs e)
		{
			if (pressureUnits != Globals.PressureUnits)
			{
				ColumnForm_Activated(sender, e);
				RefreshColumnInfo();
			}
		}

		private void label14_Click(object sender, System.EventArgs e)
		{
		
		}

		private void ECordTopForm_Deactivate(object sender, System.EventArgs e)
		{
			F1HelpFilter.SetDefaultHelpID();
		}

		public static void addLogMenu_Click(object sender, System.EventArgs e)
		{
			AddLogEntry ale = new AddLogEntry();
			ale.ShowDialog();
		}

		/// <summary>
		/// The Blank entry only spaces out the buttons and gets no delegate. The toolbar takes the
		/// form's full height and is added to the form's controls here.
		/// </summary>
		public ConsoleToolBar AddToolbar()
		{
			ConsoleToolBar toolbar = new ConsoleToolBar(this.Size,
			new ConsoleToolBar.ToolButton[] {	
				ConsoleToolBar.ToolButton.Refresh,
				ConsoleToolBar.ToolButton.Print,
				ConsoleToolBar.ToolButton.Blank,
				ConsoleToolBar.ToolButton.Tool
			});
			toolbar.Size = new Size(toolbar.Width, this.Height);
			Controls.Add(toolbar);
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.Refresh, 
				new ConsoleToolBar.ToolButtonDelegate(this.refresh_Click));
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.Print, 
				new ConsoleToolBar.ToolButtonDelegate(this.print_Click));
			toolbar.SetButtonImage(ConsoleToolBar.ToolButton.Tool, 1);
			toolbar.SetButtonDelegate(ConsoleToolBar.ToolButton.Tool, 
				new ConsoleToolBar.ToolButtonDelegate(this.tool_Click));
			return toolbar;
		}
		
		/// <summary>
		/// Status poll step. It returns a table with the autosampler status XML under
		/// "Autosampler", or null when there is no instrument or the call fails, so the display
		/// step treats failure as no data.
		/// </summary>
		private void realtimeThread_RealTimeThreadEvent(out object statusObject)
		{
			statusObject = null;
			try
			{
				if (iRemoteSM != null)
				{
					IRemoteSMStatus remoteStatus = (IRemoteSMStatus)iRemoteSM;

					string fStatus = remoteStatus.AutosamplerIcsStatus;
					//Pass the FLI data back as a string
					Hashtable h = new Hashtable(1);
					h["Autosampler"] = remoteStatus.AutosamplerStatusXml;
					statusObject = h;
				}
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex, "Error in ECordTopForm.realtimeThread_RealTimeThreadEvent");
			}
		}

		/// <summary>
		/// The XML is only parsed when the instrument reports IsOnLine true and a status object
		/// exists. Otherwise ECord stays false and all three buttons are disabled.
		/// </summary>
		private void realtimeThread_DisplayStatusDataEvent(object statusObject)
		{
			try
			{
				bool isOffline = !((IInstrumentBase)iRemoteSM).IsOnLine;
				bool ECord = false;
				bool busy = false;
				if (!isOffline && statusObject != null)
				{
					// FLI Status
					string autosamplerStatusXml = (string)((Hashtable)statusObject)["Autosampler"];
					if( autosamplerStatusXml != null)
					{
						XmlDocument dataXml = new XmlDocument();
						dataXml.LoadXml(autosamplerStatusXml);
						switch (Convert.ToInt32(
							dataXml.DocumentElement["HasSmartColumn"].InnerText) )
						{
						case (int)ServerLibEnum.ECordStates.ECORD_READING :
							eCordStateText.TruncatedText = "Reading data";
							ECord = true;
							busy = true;
							eCordLED.Image = yellowLED;
							break;

						case (int)ServerLibEnum.ECordStates.ECORD_WRITING :
							eCordStateText.TruncatedText = "Writing data";
							ECord = true;
							busy = false;
							eCordLED.Image = greenLED;
							break;

						case (int)ServerLibEnum.ECordStates.ECORD_IDLE :
							eCordStateText.TruncatedText = "";
							ECord = true;
							busy = false;
							if (eCordLED.Image == yellowLED)
							{
								// A yellow LED in the ready state means the chip has just finished
								// being read, so the screen refreshes to pick up the new data.
								RefreshColumnInfo();
							}
							eCordLED.Image = greenLED;
							break;

						case (int)ServerLibEnum.ECordStates.ECORD_NOT_PRESENT :				
						default :
							eCordStateText.TruncatedText = "eCord removed";
							ECord = false;
							busy = false;
							eCordLED.Image = redLED;
							break;
						}
					
					}
				}
				// Buttons are enabled only when a chip is present, not being read, and a refresh
				// thread has run and finished; before the first refresh they stay disabled.
				toolbar.EnableButton(ConsoleToolBar.ToolButton.Refresh, ECord && !busy && (refreshThread != null && !refreshThread.IsAlive));
				toolbar.EnableButton(ConsoleToolBar.ToolButton.Print, ECord && !busy && (refreshThread != null && !refreshThread.IsAlive));
				toolbar.EnableButton(ConsoleToolBar.ToolButton.Tool, ECord && !busy && (refreshThread != null && !refreshThread.IsAlive));
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex, "Error in ECordTopForm.realtimeThread_DisplayStatusDataEvent");
			}
		}
		public string ColumnName
		{
			get
			{ 
				return columnName.Text;
			}
		}

		/// <summary>
		/// For a label text like "PN1, SN9" the comma index is 3, so PartNumber returns "PN1". Text
		/// without a comma returns an empty string.
		/// </summary>
		public string PartNumber
		{
			get
			{
				string partAndSerial = serialNumber.Text;
				int index = partAndSerial.IndexOf(',');
				if (index < 0)
				{
					return "";
				}
				else
				{
					return partAndSerial.Substring(0, index);
				}
			}
		}

		/// <summary>
		/// Skips the comma and the following space, so "PN1, SN9" gives "SN9". This relies on the
		/// ", " separator that DisplayData writes.
		/// </summary>
		public string SerialNumber
		{
			get
			{
				string partAndSerial = serialNumber.Text;
				int index = partAndSerial.IndexOf(',');
				if (index < 0)
				{
					return "";
				}
				else
				{
					return partAndSerial.Substring(index + 2);
				}
			}
		}

		#region Image Resource methods

		private Bitmap LoadBitmap(string name)
		{
			return ResourceHelper.LoadBitmap("ECordReader", name, new System.Drawing.Point(0, 0));
		}

		#endregion

		/// <summary>
		/// Accessor to check if refresh was called to determine if new data
		/// was read from the eCord.
		/// </summary>
		public bool RefreshCalled
		{
			get { return this.refreshCalled; }
		}

		private void SetState(string state)
		{
			this.eCordStateText.Text = state;
		}

		/// <summary>
		/// The setter runs on the UI thread directly and is marshalled from any other thread.
		/// Before the form has a handle, an off-thread value is dropped.
		/// </summary>
		private string State
		{
			get
			{
				return this.eCordStateText.Text;
			}
			set
			{
				if (eCordStateText.InvokeRequired)
				{
					if (this.IsHandleCreated) 
					{
						eCordStateText.Invoke(setStateDelegate, new object[] { value });
					}
				}
				else
				{
					SetState(value);
				}
			}
		}

		/// <summary>
		/// Clear the values of all informational widgets in the top form.
		/// </summary>
		private void ClearData()
		{
			historyData.Clear();
			columnName.Text = string.Empty;
			serialNumber.Text = string.Empty;
			firstInjectionDate.Text = string.Empty;
			lastInjectionDate.Text = string.Empty;
			maxPressure.Text = string.Empty;
			maxTemperature.Text = string.Empty;
			maxPressureDate.Text = string.Empty;
			maxTemperatureDate.Text = string.Empty;
			injectionCounter.Value = 0;
			injectionCounter.Threshold = 0;
			sampleCounter.Value = 0;
			sampleCounter.Threshold = 0;
			queueCounter.Value = 0;
			queueCounter.Threshold = 0;
		}

	}
	#endregion
}
