/*
 * Runs a static needle seal pressure test on an autosampler from a diagnostic dialog built on
 * DiagDialogBaseClass, and shows and prints the results. The one-argument constructor labels an
 * eight-row list, hands the dialog's controls to the base class and keeps the IRemoteSM used for
 * every instrument call. The class overrides base-class methods to start the test, abort it, fetch
 * the result XML, display it and return status for logging. DisplayResults fills the value column
 * and keeps the XML, and the print button turns that XML into a text report with the static
 * XmlToText. Activating the window swaps in its own F1 help target, and deactivating restores the
 * previous one.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using System.Xml;

using Talrelor.DALLENOR;
using Talrelor.DALLENOR.Remote;
using Talrelor.DALLENOR.UserMessages;
using Talrelor.ICS.TheLoggedFunctions;

namespace Talrelor.DALLENOR
{
	/// <summary>
	///   Static Needle Seal Pressure Test function console class.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class SMNeedleSealStaticTest : DiagDialogBaseClass
	{
		#region Constants

		/// <summary>
		/// Localized yes and no text for the Passed row. It is set only in the IRemoteSM
		/// constructor, so the parameterless constructor leaves both null.
		/// </summary>
		private string YES;
		private string NO;

		/// <summary>
		/// Help file and keyword that were current before this window was activated. They are
		/// written by Activated and read back by Deactivate.
		/// </summary>
		private string filename;
		private string keyword;

		private const int width = 504;

		#endregion Constants

		#region Fields

		/// <summary>
		/// Owns imageList1, and Dispose releases it when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ConsoleButton startStopButton;
		private Talrelor.Controls.CounterControl runtimeCounter;
		private ConsoleLabel label15;
		private ConsoleButton closeButton;
		private ConsolePanel resultsPanel;
		private ConsoleLabel consoleLabel2;
		private ConsoleLabel functionState;
		private ConsoleButton printButton;
		private System.Windows.Forms.Panel panel1;
		private ConsoleListView resultList;
		private System.Windows.Forms.ColumnHeader label;
		private System.Windows.Forms.ColumnHeader units;
		private System.Windows.Forms.ColumnHeader value;
		/// <summary>
		/// Its 1 x 18 image size is given to resultList as SmallImageList, so each row is at least
		/// 18 pixels tall.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		private ConsoleButton resultsButton;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;
		/// <summary>
		/// Root element OuterXml from the last DisplayResults call. It stays null until the first
		/// results arrive.
		/// </summary>
		private string xmlResult;
		private IdentityInfo identityInfo = null;
		/// <summary>
		/// Assigned only by the one-argument constructor; Start, GetResults, InstrumentAbort and
		/// GetStatusAndData all call through it.
		/// </summary>
		private IRemoteSM iRemoteSM = null;

		#endregion Fields

		#region Constructors, Destructor

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		public SMNeedleSealStaticTest ()
		{
			// Builds only the controls. No labels, units, remote or base-class wiring are set, so
			// the list rows keep the designer's empty text.
			try
			{
				InitializeComponent();
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
			}
		}

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		public SMNeedleSealStaticTest ( IRemoteSM iRemote)
		{
			try
			{
				InitializeComponent();
				
				// Replaces the empty Units text the designer gave the counter, so elapsed time
				// shows with a minutes label.
				runtimeCounter.Units = Resources.GetString("Units_Minutes");
				//initialize class variables
				iRemoteSM = iRemote;
				// These two lookups come from an ICS enumeration rather than a plain string
				// resource, so they follow the instrument's own wording for boolean values.
				YES = Resources.GetICSEnumeration("gBoolean", "BooleanYes_1A");
				NO = Resources.GetICSEnumeration("gBoolean", "BooleanNo_0A");
				
				// set the Result labels
				SetResultLabel(ResultValue.Passed, Resources.GetString("ResultLabel_Passed"));
				// Each call writes column 0 of the row whose index is the enum value. For example,
				// CompressedVolume (1) labels the second row.
				SetResultLabel(ResultValue.CompressedVolume,
					Resources.GetString("ResultLabel_CompressedVolume"));
				SetResultLabel(ResultValue.DecompressedVolume,
					Resources.GetString("ResultLabel_DecompressedVolume"));
				SetResultLabel(ResultValue.StartPressure,
					Resources.GetString("ResultLabel_StartPressure"));
				SetResultLabel(ResultValue.EndPressure,
					Resources.GetString("ResultLabel_EndPressure"));
				SetResultLabel(ResultValue.PressureChange,
					Resources.GetString("ResultLabel_PressureChange"));
				SetResultLabel( ResultValue.AveragePressureLeak,
					Resources.GetString("ResultLabel_AveragePressureLeak"));
			
				// set the Unit labels
				SetUnitsText(ResultValue.CompressedVolume,
					Resources.GetString("ResultUnits_uL"));
				SetUnitsText(ResultValue.DecompressedVolume,
					Resources.GetString("ResultUnits_uL"));
				// Passed gets no units call, so its units cell keeps the designer's empty text.
				SetUnitsText(ResultValue.StartPressure, Globals.PressureUnits);
				SetUnitsText(ResultValue.EndPressure, Globals.PressureUnits);
				SetUnitsText(ResultValue.PressureChange, Globals.PressureUnits);
				// For example, with pressure units "psi" and a per-second string "/sec", this
				// shows "psi/sec".
				SetUnitsText(ResultValue.AveragePressureLeak, Globals.PressureUnits
					+ Resources.GetString("SM_PerSecond"));

				// These assignments give the base class the controls it drives for start/stop,
				// state, elapsed time and results. They must follow InitializeComponent, which
				// creates the controls.
				StartStopButton = startStopButton;
				CloseButton = closeButton;
				FunctionStateLabel = functionState;
				RuntimeCounter = runtimeCounter;
				BottomControl = resultsPanel;
				ResultsButton = resultsButton;
				// iRemote is used here without a null check. If it is null, the exception is
				// logged in the catch and FunctionNameToLog and FunctionName are never set.
				InstrIdentifier = iRemoteSM.AutosamplerName;
			
				FunctionNameToLog = Resources.GetString( "NeedleSealStatTestLog" );
				// The display name comes from the function enumeration by ID, while the log name
				// above is a plain string resource.
				FunctionName = Resources.GetICSEnumeration(
					"tFunction", "Fid_StaticNeedleSealPressTest_1031" );
			}
			catch(Exception ex)
			{
				// Should never happen since we load the remote, Autosampler
				// and it contains the operation that we call.
				TraceLog.WriteException(ex);
			}
		}

		

		//! Designer generated code.
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMNeedleSealStaticTest));
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
			System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
			System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
			System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
			System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
			System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[] {
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold)),
            new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "", System.Drawing.Color.Navy, System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243))))), new System.Drawing.Font("Tahoma", 8.25F))}, -1);
			this.startStopButton = new Talrelor.DALLENOR.ConsoleButton();
			this.closeButton = new Talrelor.DALLENOR.ConsoleButton();
			this.runtimeCounter = new Talrelor.Controls.CounterControl();
			this.label15 = new Talrelor.DALLENOR.ConsoleLabel();
			this.resultsPanel = new Talrelor.DALLENOR.ConsolePanel();
			this.consoleLabel2 = new Talrelor.DALLENOR.ConsoleLabel();
			this.printButton = new Talrelor.DALLENOR.ConsoleButton();
			this.resultList = new Talrelor.DALLENOR.ConsoleListView();
			this.label = new System.Windows.Forms.ColumnHeader();
			this.value = new System.Windows.Forms.ColumnHeader();
			this.units = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.functionState = new Talrelor.DALLENOR.ConsoleLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.resultsButton = new Talrelor.DALLENOR.ConsoleButton();
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			((System.ComponentModel.ISupportInitialize)(this.startStopButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).BeginInit();
			this.resultsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.printButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.resultList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.functionState)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.resultsButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// startStopButton
			// 
			this.startStopButton.BackColor = System.Drawing.Color.GreenYellow;
			this.startStopButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Normal;
			this.startStopButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Button;
			this.startStopButton.Exclusive = false;
			this.startStopButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.startStopButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.startStopButton.ForeColor = System.Drawing.Color.Black;
			this.startStopButton.HasError = false;
			this.startStopButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.startStopButton, "startStopButton");
			this.startStopButton.Name = "startStopButton";
			this.startStopButton.Offline = false;
			this.startStopButton.TabIndex = 5;
			this.startStopButton.ToolTip = "";
			this.startStopButton.UseVisualStyleBackColor = false;
			// 
			// closeButton
			// 
			this.closeButton.BackColor = System.Drawing.Color.GreenYellow;
			this.closeButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Normal;
			this.closeButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Button;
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
			this.closeButton.TabIndex = 4;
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
			this.runtimeCounter.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Emboss;
			this.runtimeCounter.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.CounterControl;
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
			this.runtimeCounter.TabIndex = 5;
			this.runtimeCounter.Text = null;
			this.runtimeCounter.Unbounded = true;
			this.runtimeCounter.Units = "";
			this.runtimeCounter.Value = 0;
			this.runtimeCounter.WarningPoint = 90;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.label15.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Emboss;
			this.label15.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.CounterControl;
			this.label15.DecimalPlaces = -1;
			this.label15.Exclusive = false;
			this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label15.ForeColor = System.Drawing.Color.SlateGray;
			this.label15.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			this.label15.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
			this.label15.Offline = false;
			this.label15.TabIndex = 6;
			this.label15.WordWrap = false;
			// 
			// resultsPanel
			// 
			this.resultsPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.resultsPanel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Inset;
			this.resultsPanel.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Default;
			this.resultsPanel.Controls.Add(this.consoleLabel2);
			this.resultsPanel.Controls.Add(this.printButton);
			this.resultsPanel.Controls.Add(this.resultList);
			this.resultsPanel.Exclusive = false;
			this.resultsPanel.Font = new System.Drawing.Font("Courier New", 12F);
			this.resultsPanel.ForeColor = System.Drawing.Color.Red;
			resources.ApplyResources(this.resultsPanel, "resultsPanel");
			this.resultsPanel.Name = "resultsPanel";
			this.resultsPanel.Offline = false;
			this.resultsPanel.RoundedCorners = true;
			this.resultsPanel.TabIndex = 8;
			// 
			// consoleLabel2
			// 
			this.consoleLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.consoleLabel2.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Inset;
			this.consoleLabel2.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.ResultsHeading;
			this.consoleLabel2.DecimalPlaces = -1;
			this.consoleLabel2.Exclusive = false;
			this.consoleLabel2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.consoleLabel2.ForeColor = System.Drawing.Color.SlateGray;
			this.consoleLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.consoleLabel2, "consoleLabel2");
			this.consoleLabel2.Name = "consoleLabel2";
			this.consoleLabel2.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
			this.consoleLabel2.Offline = false;
			this.consoleLabel2.TabIndex = 0;
			this.consoleLabel2.WordWrap = false;
			// 
			// printButton
			// 
			this.printButton.BackColor = System.Drawing.Color.GreenYellow;
			this.printButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Normal;
			this.printButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Button;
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
			// resultList
			// 
			this.resultList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.resultList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.resultList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.label,
            this.value,
            this.units});
			this.resultList.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Inset;
			this.resultList.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Control;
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
			this.resultList.TabIndex = 61;
			this.resultList.ToolTip = "";
			this.resultList.UseCompatibleStateImageBehavior = false;
			this.resultList.View = System.Windows.Forms.View.Details;
			// 
			// label
			// 
			this.label.Text = "";
			this.label.Width = 150;
			// 
			// value
			// 
			this.value.Text = "";
			this.value.Width = 90;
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
			// functionState
			// 
			this.functionState.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.functionState.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Emboss;
			this.functionState.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.CounterControlAlert;
			this.functionState.DecimalPlaces = -1;
			this.functionState.Exclusive = false;
			this.functionState.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.functionState.ForeColor = System.Drawing.Color.Navy;
			this.functionState.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.functionState, "functionState");
			this.functionState.Name = "functionState";
			this.functionState.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Normal;
			this.functionState.Offline = false;
			this.functionState.TabIndex = 23;
			this.functionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.functionState.WordWrap = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.resultsButton);
			this.panel1.Controls.Add(this.functionState);
			this.panel1.Controls.Add(this.label15);
			this.panel1.Controls.Add(this.runtimeCounter);
			this.panel1.Controls.Add(this.startStopButton);
			this.panel1.Controls.Add(this.closeButton);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			this.panel1.TabIndex = 24;
			// 
			// resultsButton
			// 
			this.resultsButton.BackColor = System.Drawing.Color.GreenYellow;
			this.resultsButton.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Normal;
			this.resultsButton.ConsoleFontStyle = Talrelor.DALLENOR.FontStyleType.Button;
			this.resultsButton.Exclusive = false;
			this.resultsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.resultsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.resultsButton.ForeColor = System.Drawing.Color.Black;
			this.resultsButton.HasError = false;
			this.resultsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.resultsButton, "resultsButton");
			this.resultsButton.Name = "resultsButton";
			this.resultsButton.Offline = false;
			this.resultsButton.TabIndex = 24;
			this.resultsButton.ToolTip = "";
			this.resultsButton.UseVisualStyleBackColor = false;
			// 
			// SMNeedleSealStaticTest
			// 
			resources.ApplyResources(this, "$this");
			this.Deactivate += new System.EventHandler(this.SMNeedleSealStaticTest_Deactivate);
			this.Activated += new System.EventHandler(this.SMNeedleSealStaticTest_Activated);
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(223)))), ((int)(((byte)(238)))));
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(488, 160);
			this.Controls.Add(this.resultsPanel);
			this.Controls.Add(this.panel1);
			this.Name = "SMNeedleSealStaticTest";
			((System.ComponentModel.ISupportInitialize)(this.startStopButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.runtimeCounter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultsPanel)).EndInit();
			this.resultsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.consoleLabel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.printButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.resultList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.functionState)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.resultsButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Always called, so the form's own window resources are released in both paths.
			base.Dispose( disposing );
		}
		#endregion Constructors, Destructor

		#region Public and Protected Methods

		/// <summary>
		/// Clear the text out of all the result fields.
		/// </summary>
		protected override void ClearResults()
		{
			// Blanks only the value column, so labels and units stay in place between runs.
			for(int r = 0; r< (int)ResultValue.MaxResult; ++r)
				SetResultText((ResultValue)r, "");
		}

		/// <summary>
		/// Get the results from the autosampler
		/// </summary>
		/// <param name="resultsXml">XML encoded details from the instrument</param>
		/// <param name="xmlResults">True if the output data is stored in an XML 
		/// 	document, </param>
		protected override void GetResults( out string resultsXml, out bool xmlResults )
		{
			// Results always come back as XML, so xmlResults is always true.
			iRemoteSM.GetTestStaticNeedleSealResults( out resultsXml );
			xmlResults = true;
		}

		/// <summary>
		/// Start the Autosampler test
		/// </summary>
		/// <returns>result := OK</returns>
		protected override bool Start()
		{
			// Disabled before the instrument call so a report from the previous run cannot be
			// printed while the new test runs.
			printButton.Enabled = false;

			// The instrument's return value is passed straight back to the base class as the start
			// result.
			return iRemoteSM.TestStaticNeedleSeal( );
		}

		/// <summary>
		/// Call abort in the autosampler
		/// </summary>
		protected override void InstrumentAbort()
		{
			// Abort is done by resetting the whole autosampler, not by a call specific to this
			// test.
			iRemoteSM.ResetAutosampler();
		}

		/// <summary>
        /// Function to display the results afetr the end of run.
		/// </summary>
		/// <param name="resultsRoot">The results parsed into XML.(string will be XML.)</param>
		protected override void DisplayResults(XmlNode resultsRoot)
		{
			// Kept so the print button can rebuild the report from the same XML that is on screen.
			xmlResult = resultsRoot.OuterXml;

			// Pass/fail is taken only from the TestFinished element. Any text other than exactly
			// "true" (including "True") shows NO.
			if (resultsRoot["TestFinished"].InnerText == "true")
				SetResultText( ResultValue.Passed, YES );
			else
				SetResultText( ResultValue.Passed, NO );

			// Volumes are shown as sent, while the pressure rows go through
			// Globals.LocalizePressure. A missing element makes the indexer return null and
			// InnerText then throws.
			SetResultText ( ResultValue.CompressedVolume, 
				resultsRoot["CompressVolUl"].InnerText );
			
			SetResultText ( ResultValue.DecompressedVolume, 
				resultsRoot["DecompressVolUl"].InnerText );
			
			SetResultText( ResultValue.StartPressure, 
				Globals.LocalizePressure(resultsRoot["StartPressurePsi"].InnerText) );
			
			SetResultText( ResultValue.EndPressure, 
				Globals.LocalizePressure(resultsRoot["EndPressurePsi"].InnerText) );
			
			SetResultText( ResultValue.PressureChange,
				Globals.LocalizePressure(resultsRoot["DeltaPressurePsi"].InnerText) );
			
			// This uses the same pressure localization as the other rows. The per-second part of
			// the unit comes only from the units text set in the constructor.
			SetResultText( ResultValue.AveragePressureLeak, 
				Globals.LocalizePressure(resultsRoot["AvrLeakRateAPsiSec"].InnerText) );

			// Print is enabled only once results are displayed, and Start disables it again. This
			// keeps printButton_Click from passing a null xmlResult to XmlToText.
			printButton.Enabled = true;
		}

		/// <summary>
		/// Get Autosampler Status and Xml encoded data to be logged after the test
		/// </summary>
		/// <returns>
		/// Queue of data to be logged in the following order:
		///		Autosampler status.
		/// </returns>
		protected override Queue GetStatusAndData()
		{
			// Holds a single entry, the autosampler status XML.
			Queue ReplyQueue = new Queue();

			// The status is read at the time of the call, so it reflects the autosampler state
			// when logging asks for it.
			ReplyQueue.Enqueue(iRemoteSM.AutosamplerStatusXml);

			return ReplyQueue;
		}

		/// <summary>
		/// Prints the same XML that DisplayResults stored. If conversion fails, XmlToText hands
		/// back the raw XML, so that is what gets printed.
		/// </summary>
		private void printButton_Click(object sender, System.EventArgs e)
		{
			string displayReport;

			displayReport  = XmlToText(xmlResult);

			Print(displayReport);
		}

		private void SMNeedleSealStaticTest_Activated(object sender, System.EventArgs e)
		{
			// The current help target is saved before this window replaces it, so Deactivate can
			// put it back.
			F1HelpFilter.GetHelpID( ref filename, ref keyword );
			// Points F1 help for this window at the sample manager leak-testing topic in the SM
			// help file.
			F1HelpFilter.SetHelpID( this,
				SMGlobals.HelpFile,
				"/Maintaining_the_Sample_Manager_and_Organizer/Testing_the_sample_manager_for_leaks.htm"
				);
		}

		private void SMNeedleSealStaticTest_Deactivate(object sender, System.EventArgs e)
		{
			// Restores the help target saved on activation.
			F1HelpFilter.SetPreviousHelpID(filename, keyword);
		}
		#endregion  Public and Protected Methods

		#region Public and Protected Members

		/// <summary>
		/// Change XML encoded results to text.
		/// </summary>
		/// <param name="xmlIn">XML encoded result data</param>
		/// <returns>Text encoded report</returns>
		public static string XmlToText(string xmlIn)
		{
			string logName;
			string functionName;
			string pressUnits;
			string Result;

			try
			{
				// Both names are loaded inside the try, so a resource lookup failure also leads to
				// the raw-XML fallback.
				logName  = Resources.GetString("SMNeedleStaticLeak_STATNEEDLESEAL");
				functionName  = Resources.GetString("SMNeedleStaticLeak_STATNEEDLESEALLOG");

				System.Xml.XmlDocument reportDoc = new System.Xml.XmlDocument();
				// Malformed XML throws here, before any text is added, and the catch then returns
				// xmlIn unchanged.
				reportDoc.LoadXml( xmlIn );

				// The element lookups below search only the root's direct children by name, so the
				// result values must sit one level under the root.
				XmlNode reportRoot = reportDoc.DocumentElement;

				StringBuilder Report = new StringBuilder();

				// Read once and passed as {1} to all four pressure lines, so the whole report uses
				// a single unit.
				pressUnits = Globals.PressureUnits;

				// Each format resource is expected to take {0} for the value and, for pressure
				// lines, {1} for the units. A placeholder the arguments do not cover throws a
				// FormatException, which is caught below.
				Report.AppendFormat(Resources.GetString("SMTest_Results"), functionName);

				Report.Append(Resources.GetString("SM_TestPrompt"));
				// Uses the same exact, case-sensitive "true" test as DisplayResults, so screen and
				// printout agree on pass or fail.
				if (reportRoot["TestFinished"].InnerText == "true")
					Report.Append(Resources.GetString("SMTest_Passed"));
				else
					Report.Append(Resources.GetString("SMTest_Failed"));

				Report.AppendFormat(Resources.GetString("SM_CompressedVolume"),
					reportRoot["CompressVolUl"].InnerText);
				Report.AppendFormat(Resources.GetString("SM_DecompressedVolume"),
					reportRoot["DecompressVolUl"].InnerText);
				Report.AppendFormat(Resources.GetString("SM_StartPressure"),
					Globals.LocalizePressure(reportRoot["StartPressurePsi"].InnerText), pressUnits);
				Report.AppendFormat(Resources.GetString("SM_EndPressure"),
					Globals.LocalizePressure(reportRoot["EndPressurePsi"].InnerText), pressUnits);
				Report.AppendFormat(Resources.GetString("SMNeedleStaticLeak_PressureChange"),
					Globals.LocalizePressure(reportRoot["DeltaPressurePsi"].InnerText), pressUnits);
				// The leak rate gets only the pressure units here, although the on-screen unit
				// text also has the per-second suffix.
				Report.AppendFormat(Resources.GetString("SMNeedleStaticLeak_PressureLeakRate"),
					Globals.LocalizePressure(reportRoot["AvrLeakRateAPsiSec"].InnerText), pressUnits);
				// Reached only when every lookup and format succeeded, so a partial report is
				// never returned.
				Result = Report.ToString();
			}
			catch (Exception e)
			{
				TraceLog.WriteException(e);
				// On any failure (bad XML, a missing element, a bad format resource) the report
				// falls back to the raw XML, so printing still produces output.
				Result = xmlIn;
			}

			// Returns either the full text report or, after an exception, the input XML.
			return Result;
		}

		/// <summary>
		/// Result column names.
		/// </summary>
		private enum ResultValue
		{
			/// <summary>
			/// Order matters: each value is an index into resultList.Items, so Passed is row 0 and
			/// AveragePressureLeak is row 6. The designer creates eight rows, so inserting a member
			/// here shifts every label, value and unit row after it.
			/// </summary>
			Passed,

			/// <summary>
			/// Rows 1 and 2 are the volume rows; the constructor gives both the same microlitre
			/// units text.
			/// </summary>
			CompressedVolume,
			DecompressedVolume,

			/// <summary>
			/// Rows 3 to 6 are the pressure rows that the display and the report both pass through
			/// Globals.LocalizePressure.
			/// </summary>
			StartPressure,
			EndPressure,
			PressureChange,
			AveragePressureLeak,

			/// <summary>
			/// MaxResult is not a result row; ClearResults uses it as the loop bound, so it must
			/// stay last.
			/// </summary>
			MaxResult
		};
		
		#endregion Public and Protected Members

		#region Private Members
		private void SetResultLabel(ResultValue r, string text)
		{
			// Column 0 holds the label, column 1 the value and column 2 the units, matching the
			// designer column order label, value, units. The index must be below the eight
			// designer rows or Items throws.
			resultList.Items[(int)r].SubItems[ 0 ].Text = text;
		}

		/// <summary>
		/// Writes column 1 only. ClearResults and DisplayResults both go through here, so labels
		/// and units are never touched after construction.
		/// </summary>
		private void SetResultText(ResultValue r, string text)
		{
			resultList.Items[(int)r].SubItems[ 1 ].Text = text;
		}

		/// <summary>
		/// Column 2 is written only from the constructor, once per row that has units.
		/// </summary>
		private void SetUnitsText(ResultValue r, string text)
		{
			resultList.Items[(int)r].SubItems[ 2 ].Text = text;
		}

		#endregion Private Members

		#region Event Handlers
		protected override void OnDiagResultsAvailable()
		{
			// Opens the results view automatically only if it is not already shown, done by
			// simulating a click on the results button.
			if(bShowResults == false)
			{
				// Calls the results button handler directly, passing this dialog as sender and
				// empty event args, as a real click would.
				resultsButton_Click(this, new System.EventArgs());
			}
		}

	#endregion Event Handlers
	}
}
