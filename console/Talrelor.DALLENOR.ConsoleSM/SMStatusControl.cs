/*
 * Shows one instrument's temperatures and injection count and lets the operator change the
 * temperature setpoints. A RealtimeThread drives the refresh. Its poll handler records whether the
 * instrument is online and fetches the status XML. Its display handler parses that XML into
 * autoRoot and updates the labels. The two handlers share isOffline, and the maintenance warning
 * text reads the last autoRoot. Clicking a setpoint box opens a ParameterForm whose result goes to
 * the instrument, while ShowInstDialog edits temperatures inside caller-supplied XML and hands
 * back the edited XML instead.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Globalization;
using Talrelor.DALLENOR.Remote;
using Talrelor.DALLENOR.CommonForms;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Summary description for SMStatusControl.
	/// </summary>
	public class SMStatusControl : StatusControl, IStatusControl
	{
		/// <summary>
		/// Created only by the two-argument constructor; the parameterless constructor leaves it
		/// null, so UpdateControl depends on the two-argument constructor.
		/// </summary>
		RealtimeThread realtimeThread;
		protected ConsoleLabel label17;
		protected ConsoleLabel ColumnTempLabel;
		protected ConsoleLabel label30;
		protected ConsoleLabel SMTitleLabel;
		protected ConsoleLabel columnBox;
		protected ConsoleLabel columnTempBox;
		protected ConsoleLabel sampleBox;
		protected ConsoleLabel sampleTempBox;
		protected ConsoleLabel SampleTempLabel;
		private ConsoleLabel label33;
		private ConsoleLabel label34;
		protected ConsoleLabel ambientTempBox;
		/// <summary>
		/// Root element of the most recent status XML; it is replaced on every display update and
		/// stays null until the first one succeeds.
		/// </summary>
		protected XmlNode autoRoot;
		private Microsoft.Samples.LocalizationFilter localizationFilter1;

		/// <summary>
		/// This field is static, so every instance shares it, and the last constructor that ran
		/// sets it.
		/// </summary>
		protected static string helpFile ; 

		/// <summary>
		/// Written by the poll handler and read by the display handler, so it reflects the last
		/// poll rather than the status being displayed if the two drift apart.
		/// </summary>
		protected bool isOffline                = false;
		protected IRemoteSM iRemoteSM           = null;
		protected IdentityInfo identityInfo     = Identity.Info();
		private string helpKeyword              = null;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Null means the instrument has not been asked yet; once a value is stored it is never
		/// cleared, so a heater added later is not seen by this control.
		/// </summary>
		protected bool? hasColumnHtr            = null;
		/// <summary>
		/// Empty until the InstrumentID getter copies the remote instrument's name into it.
		/// </summary>
		protected string instrumentID           = "";

		/// <summary>
		/// Builds only the designer layout, with no remote instrument and no polling thread; a
		/// layout failure is logged rather than thrown.
		/// </summary>
		public SMStatusControl()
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
		/// Any failure here is swallowed without logging, so a control can come out of this
		/// constructor without its thread or handlers.
		/// </summary>
		public SMStatusControl(IRemoteSM iRemote, bool useLongName)
		{
			try
			{
				iRemoteSM = iRemote;
				helpFile = SMGlobals.HelpFile;
				helpKeyword = identityInfo.HelpKeyword("Setting_the_sample_temperature");
				InitializeComponent();

				//  construct the realtime thread
				realtimeThread = new RealtimeThread(this);
				// Polling results reach this control only through these two handlers; Dispose
				// detaches them.
				realtimeThread.RealTimeThreadEvent    += new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
				realtimeThread.DisplayStatusDataEvent += new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try 
			{
				// Updates stop before the handlers are detached. The try covers the parameterless
				// constructor, which leaves realtimeThread null.
				realtimeThread.EnableUpdates           = false;
				realtimeThread.RealTimeThreadEvent    -= new RealtimeThread.RealTimeThreadHandler(realtimeThread_RealTimeThreadEvent);
				realtimeThread.DisplayStatusDataEvent -= new RealtimeThread.DisplayStatusDataHandler(realtimeThread_DisplayStatusDataEvent);
			}
			catch (Exception)
			{
			}

			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			base.Dispose( disposing );
		}


		/// <summary>
		/// Expects statusObject to be an XML string. A missing element throws at its lookup, and
		/// the catch logs it, so labels after that point keep their previous text for this update.
		/// </summary>
		protected virtual void realtimeThread_DisplayStatusDataEvent(object statusObject)
		{
			try
			{
				string tmpSyringeString = identityInfo.FilenameRoot;

				string responseString = (string)statusObject;

				XmlDocument doc   =  new XmlDocument();
				doc.LoadXml(responseString);
				autoRoot          = doc.DocumentElement;

				bool isExclusive  = (autoRoot["IsExclusive"].InnerText == "true");

				// Offline is refreshed on every update. Exclusive changes only while online, so it
				// keeps its last value while offline.
				base.Offline      = isOffline;
				if (!isOffline)
					base.Exclusive    = isExclusive;

				// The heater query is made only once per control. After it gets a value, later
				// refreshes reuse it.
				if (!hasColumnHtr.HasValue)
					hasColumnHtr = iRemoteSM.HasColumnHeater;

				// The column setpoint, the column reading and their two labels are all shown or
				// hidden together.
				columnTempBox.Visible = hasColumnHtr.HasValue && hasColumnHtr.Value;
				columnBox.Visible     = hasColumnHtr.HasValue && hasColumnHtr.Value;
				ColumnTempLabel.Visible = hasColumnHtr.HasValue && hasColumnHtr.Value;
				label30.Visible = hasColumnHtr.HasValue && hasColumnHtr.Value;

				// This resource text is what an "off" column or sample state looks like in the
				// status XML; both state fields are compared against it.
				string offEnumeration = Resources.GetICSEnumeration("tPIDTempControlState", "PIDTempControlState_1");

				columnTempBox.Text = autoRoot["ColumnTemperatureDegC"].InnerText;
				sampleTempBox.Text = autoRoot["SampleTemperatureDegC"].InnerText;
				string colState = autoRoot["ColumnTempState"].InnerText;
				// The state is matched against the resource text for the "off" state. When off,
				// the box shows the off text; otherwise it shows the setpoint rather than the
				// state.
				if (colState == offEnumeration)
					colState = ConsoleTextBox.OffText;
				else
					colState = autoRoot["ColumnTempSetPointDegC"].InnerText;

				columnBox.Text = colState;

				string sampleState = autoRoot["SampleTempState"].InnerText;
				if (sampleState == offEnumeration)
					sampleState = ConsoleTextBox.OffText;
				else
					sampleState = autoRoot["SampleTempSetPointDegC"].InnerText;

				sampleBox.Text = sampleState;

				ambientTempBox.Text       = autoRoot["AmbientTemperatureDegC"].InnerText;

				DisplayInjectionsRemaining(autoRoot);

				// IsTrapping is written only for nano systems that report a trap valve. In every
				// other case the system parameter keeps its previous value.
				bool isNano = SystemParameters.ToBool("IsNano");
				if (isNano && autoRoot["TrapValvePresent"].InnerText == "true")
				{
					bool isTrapping = (autoRoot["TrapValveState"].InnerText == "On");
					SystemParameters.SetValue("IsTrapping", isTrapping);
				}
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		/// <summary>
		/// Writes into the parent form, which must implement IParentForm. The text is set before
		/// the count is parsed, so it still shows a non-numeric value even when the parse fails.
		/// </summary>
		protected void DisplayInjectionsRemaining(XmlNode autoRoot)
		{
			IParentForm theParentForm = (IParentForm)Globals.theParentForm;
			theParentForm.InjectionsRemainingValue.Text = autoRoot["InjectionsRemaining"].InnerText;
			// A non-numeric count throws here, and the display handler's catch logs it. A count of
			// zero or less hides both the label and the value.
			int injectionsRemaining = Convert.ToInt32(autoRoot["InjectionsRemaining"].InnerText);
			theParentForm.InjectionsRemainingText.Visible    = (injectionsRemaining > 0);
			theParentForm.InjectionsRemainingValue.Visible   = (injectionsRemaining > 0);
		}


		/// <summary>
		/// On failure statusObject stays null and the exception is logged; isOffline may already
		/// have been updated by then.
		/// </summary>
		private void realtimeThread_RealTimeThreadEvent(out object statusObject)
		{
			statusObject = null;
			try
			{
				// This runs on the polling side. isOffline is set here and read by the display
				// handler when it applies the same status.
				isOffline = !SMGlobals.IsOnline(InstrumentID);
				statusObject = SMGlobals.StatusXml(InstrumentID);
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
			}
		}

		/// <summary>
		/// Wired to sampleBox, the setpoint box, not to sampleTempBox, the reading.
		/// </summary>
		private void sampleTempBox_Click(object sender, System.EventArgs e)
		{
			ShowSetSampleTemp();
		}

		/// <summary>
		/// Wired to columnBox, the setpoint box, despite the handler's name; columnTempBox has no
		/// click handler.
		/// </summary>
		private void columnTempBox_Click(object sender, System.EventArgs e)
		{
			ShowSetColumnTemp();
		}

		#region IStatusControl Members

		/// <summary>
		/// Cached after the first non-empty read. A failure or a null remote leaves it empty, so
		/// the next call tries again.
		/// </summary>
		public string InstrumentID
		{
			get
			{
				try
				{
					// The remote instrument may not be set yet.
					if (string.IsNullOrEmpty(instrumentID))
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

		#endregion

		public virtual bool ShowSetColumnTemp()
		{
			bool returnValue = false;
			try
			{
				// The dialog opens only when the instrument is online and has a column heater;
				// otherwise nothing happens and the method still returns true. It returns false
				// only when an exception was logged.
				if (iRemoteSM.IsOnLine && iRemoteSM.HasColumnHeater)
				{
					ParameterForm parameterForm      = CoreSMFormManager.GetColumnTemperatureForm(helpFile);
					parameterForm.Minimum            = iRemoteSM.MinColumnHeaterTemp;
					parameterForm.Maximum            = iRemoteSM.MaxColumnHeaterTemp;
					// The dialog starts from the box text, which is either the last setpoint or
					// the off text from the last status.
					parameterForm.Setting            = columnBox.Text;
					parameterForm.Prompt             = ColumnTemperatureLabel;

					if (parameterForm.ShowDialog() == DialogResult.OK)
					{
						// send the off mnemonic when the value is off
						if (parameterForm.SettingValue == 0f)
							parameterForm.Setting = ConsoleTextBox.OffText;

						// SetTemperature always takes both setpoints, so the sample setpoint
						// currently shown is passed back unchanged.
						iRemoteSM.SetTemperature(parameterForm.Setting, sampleBox.Text);
					}
				}

				returnValue = true;
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
				returnValue = false;
			}
			return returnValue;
		}

		public virtual bool ShowSetSampleTemp()
		{
			bool returnValue = false;
			try
			{
				// The sample heater check uses the compatibility data looked up by instrument
				// name, not a live query of the instrument.
				if (iRemoteSM.IsOnLine && SMGlobals.Compat(iRemoteSM.Name).HasSampleHeaterCooler)
				{
					ParameterForm parameterForm      = CoreSMFormManager.GetSampleTemperatureForm(helpFile);
					parameterForm.Setting            = sampleBox.Text;
					// This dialog uses a fixed 4 to 40 range, while the method-editing path in
					// ShowInstDialog takes the limits from the compatibility data.
					parameterForm.Minimum            = 4f;
					parameterForm.Maximum            = 40f;
					parameterForm.Prompt             = SampleTemperatureLabel;

					if (parameterForm.ShowDialog() == DialogResult.OK)
					{
						// send the off mnemonic when the value is off
						if (parameterForm.SettingValue == 0f)
							parameterForm.Setting = ConsoleTextBox.OffText;
						// The column setpoint currently shown is passed back unchanged, since
						// SetTemperature always sets both.
						iRemoteSM.SetTemperature(columnBox.Text, parameterForm.Setting);
					}
				}
				returnValue = true;
			}
			catch (Exception ex)
			{
				TraceLog.WriteException(ex);
				returnValue = false;
			}
			return returnValue;
		}

		/// <summary>
		/// Read from resources on every access; it supplies the dialog prompt in ShowSetSampleTemp
		/// and ShowInstDialog.
		/// </summary>
		public virtual string SampleTemperatureLabel
		{
			get { return Resources.GetString("SM_SampleTemperature"); }
		}

		/// <summary>
		/// Read from resources on every access; it supplies the column dialog prompt in
		/// ShowSetColumnTemp and ShowInstDialog.
		/// </summary>
		public virtual string ColumnTemperatureLabel
		{
			get { return Resources.GetString("SM_ColumnTemperature"); }
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMStatusControl));
			this.label17 = new Talrelor.DALLENOR.ConsoleLabel();
			this.ColumnTempLabel = new Talrelor.DALLENOR.ConsoleLabel();
			this.label30 = new Talrelor.DALLENOR.ConsoleLabel();
			this.SMTitleLabel = new Talrelor.DALLENOR.ConsoleLabel();
			this.columnBox = new Talrelor.DALLENOR.ConsoleLabel();
			this.columnTempBox = new Talrelor.DALLENOR.ConsoleLabel();
			this.sampleBox = new Talrelor.DALLENOR.ConsoleLabel();
			this.sampleTempBox = new Talrelor.DALLENOR.ConsoleLabel();
			this.SampleTempLabel = new Talrelor.DALLENOR.ConsoleLabel();
			this.label33 = new Talrelor.DALLENOR.ConsoleLabel();
			this.label34 = new Talrelor.DALLENOR.ConsoleLabel();
			this.ambientTempBox = new Talrelor.DALLENOR.ConsoleLabel();
			this.localizationFilter1 = new Microsoft.Samples.LocalizationFilter();
			((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ColumnTempLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SMTitleLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnTempBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleTempBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SampleTempLabel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ambientTempBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// label17
			// 
			this.label17.AccessibleDescription = "";
			this.label17.AccessibleName = "";
			this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.label17.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
			this.label17.ConsoleFontStyle = FontStyleType.XXSmallBoldSlateGray;
			this.label17.DecimalPlaces = -1;
			this.label17.Exclusive = false;
			this.label17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label17.ForeColor = System.Drawing.Color.SlateGray;
			this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
			this.label17.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Invariant;
			this.label17.Offline = false;
			this.label17.TabIndex = 137;
			this.label17.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.label17.WordWrap = false;
			// 
			// ColumnTempLabel
			// 
			this.ColumnTempLabel.AccessibleDescription = "";
			this.ColumnTempLabel.AccessibleName = "";
			this.ColumnTempLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.ColumnTempLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
			this.ColumnTempLabel.ConsoleFontStyle = FontStyleType.XXSmallBoldMauve;
			this.ColumnTempLabel.DecimalPlaces = -1;
			this.ColumnTempLabel.Exclusive = false;
			this.ColumnTempLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.ColumnTempLabel.ForeColor = System.Drawing.Color.SlateGray;
			this.ColumnTempLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.ColumnTempLabel, "ColumnTempLabel");
			this.ColumnTempLabel.Name = "ColumnTempLabel";
			this.ColumnTempLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Invariant;
			this.ColumnTempLabel.Offline = false;
			this.ColumnTempLabel.TabIndex = 127;
			this.ColumnTempLabel.WordWrap = false;
			// 
			// label30
			// 
			this.label30.AccessibleDescription = "";
			this.label30.AccessibleName = "";
			this.label30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.label30.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
			this.label30.ConsoleFontStyle = FontStyleType.XXSmallBoldSlateGray;
			this.label30.DecimalPlaces = -1;
			this.label30.Exclusive = false;
			this.label30.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label30.ForeColor = System.Drawing.Color.SlateGray;
			this.label30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label30, "label30");
			this.label30.Name = "label30";
			this.label30.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Invariant;
			this.label30.Offline = false;
			this.label30.TabIndex = 131;
			this.label30.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.label30.WordWrap = false;
			// 
			// SMTitleLabel
			// 
			this.SMTitleLabel.AccessibleDescription = "";
			this.SMTitleLabel.AccessibleName = "";
			this.SMTitleLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.SMTitleLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
			this.SMTitleLabel.ConsoleFontStyle = FontStyleType.XXSmallWhiteBold;
			this.SMTitleLabel.DecimalPlaces = -1;
			this.SMTitleLabel.Exclusive = false;
			this.SMTitleLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.SMTitleLabel.ForeColor = System.Drawing.Color.SlateGray;
			this.SMTitleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.SMTitleLabel, "SMTitleLabel");
			this.SMTitleLabel.Name = "SMTitleLabel";
			this.SMTitleLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Invariant;
			this.SMTitleLabel.Offline = false;
			this.SMTitleLabel.TabIndex = 136;
			this.SMTitleLabel.WordWrap = false;
			// 
			// columnBox
			// 
			this.columnBox.AccessibleDescription = "";
			this.columnBox.AccessibleName = "";
			this.columnBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.columnBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
			this.columnBox.ConsoleFontStyle = FontStyleType.LargeLightGray;
			this.columnBox.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.columnBox.DecimalPlaces = -1;
			this.columnBox.Exclusive = false;
			this.columnBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.columnBox.ForeColor = System.Drawing.Color.Silver;
			this.columnBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.columnBox, "columnBox");
			this.columnBox.Name = "columnBox";
			this.columnBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Invariant;
			this.columnBox.Offline = true;
			this.columnBox.TabIndex = 129;
			this.columnBox.Tag = "Autosampler";
			this.columnBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.columnBox.WordWrap = false;
			this.columnBox.Click += new System.EventHandler(this.columnTempBox_Click);
			// 
			// columnTempBox
			// 
			this.columnTempBox.AccessibleDescription = "";
			this.columnTempBox.AccessibleName = "";
			this.columnTempBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.columnTempBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
			this.columnTempBox.ConsoleFontStyle = FontStyleType.LargeXXSmallBlack;
			this.columnTempBox.DecimalPlaces = 1;
			this.columnTempBox.Exclusive = false;
			this.columnTempBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.columnTempBox.ForeColor = System.Drawing.Color.Silver;
			this.columnTempBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.columnTempBox, "columnTempBox");
			this.columnTempBox.Name = "columnTempBox";
			this.columnTempBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Invariant;
			this.columnTempBox.Offline = true;
			this.columnTempBox.TabIndex = 132;
			this.columnTempBox.Tag = "Autosampler";
			this.columnTempBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.columnTempBox.WordWrap = false;
			// 
			// sampleBox
			// 
			this.sampleBox.AccessibleDescription = "";
			this.sampleBox.AccessibleName = "";
			this.sampleBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.sampleBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
			this.sampleBox.ConsoleFontStyle = FontStyleType.LargeLightGray;
			this.sampleBox.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.sampleBox.DecimalPlaces = -1;
			this.sampleBox.Exclusive = false;
			this.sampleBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.sampleBox.ForeColor = System.Drawing.Color.Silver;
			this.sampleBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.sampleBox, "sampleBox");
			this.sampleBox.Name = "sampleBox";
			this.sampleBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Invariant;
			this.sampleBox.Offline = true;
			this.sampleBox.TabIndex = 128;
			this.sampleBox.Tag = "Autosampler";
			this.sampleBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.sampleBox.WordWrap = false;
			this.sampleBox.Click += new System.EventHandler(this.sampleTempBox_Click);
			// 
			// sampleTempBox
			// 
			this.sampleTempBox.AccessibleDescription = "";
			this.sampleTempBox.AccessibleName = "";
			this.sampleTempBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.sampleTempBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
			this.sampleTempBox.ConsoleFontStyle = FontStyleType.LargeXXSmallBlack;
			this.sampleTempBox.DecimalPlaces = 1;
			this.sampleTempBox.Exclusive = false;
			this.sampleTempBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.sampleTempBox.ForeColor = System.Drawing.Color.Silver;
			this.sampleTempBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.sampleTempBox, "sampleTempBox");
			this.sampleTempBox.Name = "sampleTempBox";
			this.sampleTempBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Invariant;
			this.sampleTempBox.Offline = true;
			this.sampleTempBox.TabIndex = 130;
			this.sampleTempBox.Tag = "Autosampler";
			this.sampleTempBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.sampleTempBox.WordWrap = false;
			// 
			// SampleTempLabel
			// 
			this.SampleTempLabel.AccessibleDescription = "";
			this.SampleTempLabel.AccessibleName = "";
			this.SampleTempLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.SampleTempLabel.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
			this.SampleTempLabel.ConsoleFontStyle = FontStyleType.XXSmallBoldMauve;
			this.SampleTempLabel.DecimalPlaces = -1;
			this.SampleTempLabel.Exclusive = false;
			this.SampleTempLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.SampleTempLabel.ForeColor = System.Drawing.Color.SlateGray;
			this.SampleTempLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.SampleTempLabel, "SampleTempLabel");
			this.SampleTempLabel.Name = "SampleTempLabel";
			this.SampleTempLabel.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Invariant;
			this.SampleTempLabel.Offline = false;
			this.SampleTempLabel.TabIndex = 126;
			this.SampleTempLabel.WordWrap = false;
			// 
			// label33
			// 
			this.label33.AccessibleDescription = "";
			this.label33.AccessibleName = "";
			this.label33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.label33.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
			this.label33.ConsoleFontStyle = FontStyleType.XXSmallBoldSlateGray;
			this.label33.DecimalPlaces = -1;
			this.label33.Exclusive = false;
			this.label33.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label33.ForeColor = System.Drawing.Color.SlateGray;
			this.label33.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label33, "label33");
			this.label33.Name = "label33";
			this.label33.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Invariant;
			this.label33.Offline = false;
			this.label33.TabIndex = 134;
			this.label33.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.label33.WordWrap = false;
			// 
			// label34
			// 
			this.label34.AccessibleDescription = "";
			this.label34.AccessibleName = "";
			this.label34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.label34.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
			this.label34.ConsoleFontStyle = FontStyleType.XXSmallBoldMauve;
			this.label34.DecimalPlaces = -1;
			this.label34.Exclusive = false;
			this.label34.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.label34.ForeColor = System.Drawing.Color.SlateGray;
			this.label34.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.label34, "label34");
			this.label34.Name = "label34";
			this.label34.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Invariant;
			this.label34.Offline = false;
			this.label34.TabIndex = 133;
			this.label34.WordWrap = false;
			// 
			// ambientTempBox
			// 
			this.ambientTempBox.AccessibleDescription = "";
			this.ambientTempBox.AccessibleName = "";
			this.ambientTempBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.ambientTempBox.ConsoleBackStyle = Talrelor.DALLENOR.BackgroundStyleType.Transparent;
			this.ambientTempBox.ConsoleFontStyle = FontStyleType.LargeXXSmallBlack;
			this.ambientTempBox.DecimalPlaces = 1;
			this.ambientTempBox.Exclusive = false;
			this.ambientTempBox.Font = new System.Drawing.Font("Trebuchet MS", 12.75F);
			this.ambientTempBox.ForeColor = System.Drawing.Color.Silver;
			this.ambientTempBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			resources.ApplyResources(this.ambientTempBox, "ambientTempBox");
			this.ambientTempBox.Name = "ambientTempBox";
			this.ambientTempBox.NumericFormat = Talrelor.DALLENOR.ConsoleLabel.NumericFormatEnum.Invariant;
			this.ambientTempBox.Offline = true;
			this.ambientTempBox.TabIndex = 135;
			this.ambientTempBox.Tag = "Autosampler";
			this.ambientTempBox.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.ambientTempBox.WordWrap = false;
			// 
			// SMStatusControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(234)))), ((int)(((byte)(243)))));
			this.Controls.Add(this.label17);
			this.Controls.Add(this.ColumnTempLabel);
			this.Controls.Add(this.label30);
			this.Controls.Add(this.SMTitleLabel);
			this.Controls.Add(this.columnBox);
			this.Controls.Add(this.columnTempBox);
			this.Controls.Add(this.sampleBox);
			this.Controls.Add(this.sampleTempBox);
			this.Controls.Add(this.SampleTempLabel);
			this.Controls.Add(this.label33);
			this.Controls.Add(this.label34);
			this.Controls.Add(this.ambientTempBox);
			this.Name = "SMStatusControl";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ColumnTempLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SMTitleLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnTempBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sampleTempBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SampleTempLabel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ambientTempBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Asks the thread for one immediate poll and display, outside its normal schedule.
		/// </summary>
		public void UpdateControl()
		{
			realtimeThread.OneShotUpdate();
		}

		public string MaintenanceThresholdExceededText
		{
			get
			{
				string strResult = string.Empty;
				// autoRoot stays null until the first status arrives, so the text is empty until
				// then.
				if (autoRoot != null)
				{
					// There is no catch here, so a missing or non-numeric counter field throws to
					// whoever reads this property.
					double injectionCount     = Convert.ToDouble(autoRoot["RunCounter"].InnerText, NumberFormatInfo.InvariantInfo);
					double maintenanceCount   = Convert.ToDouble(autoRoot["RunCounterThreshold"].InnerText, NumberFormatInfo.InvariantInfo);

					// A threshold of zero or less turns the warning off. For example, 1200 runs
					// against a threshold of 1000 gives the warning, and 1200 against 0 gives
					// none. Both counts parse with the invariant culture.
					if ((injectionCount > maintenanceCount) && (maintenanceCount > 0.0))
					{
						strResult += Resources.GetString("SMInjectCountWarning");
						strResult += "\n";
					}
				}
				return strResult;
			}
		}

		/// <summary>
		/// A fixed rank of 0 for every instance.
		/// </summary>
		public int SystemRank
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// The name picks the dialog, and a name with no matching case opens nothing. The two
		/// temperature cases need inputXml whose root holds the matching temperature element; a
		/// null inputXml leaves the document without a root.
		/// </summary>
		public void ShowInstDialog(string name, string inputXml, out string outputXml)
		{
			// outputXml stays null unless the operator confirms a temperature dialog. The volumes
			// dialog never sets it.
			outputXml = null;

			XmlDocument doc = new XmlDocument();
			if (inputXml != null)
				doc.LoadXml(inputXml);

			XmlElement root = doc.DocumentElement;

			// This boolean off text, not the temperature-state text used by the display handler,
			// is what a 0 setting writes into the XML.
			string OffState = Resources.GetICSEnumeration("gBoolean", "BooleanOff_0B");

			double value;
			string s;

			switch (name)
			{
				case "SMConfigVolumes":
				{
					// The using block disposes the volumes dialog once it closes; this case reads
					// and writes no XML.
					using (SMConfigVolumes smConfigVolumes = new SMConfigVolumes(iRemoteSM))
						smConfigVolumes.ShowDialog();
				}
				break;
				case "SMSampleTemperature":
				{
					ParameterForm parameterForm = CoreSMFormManager.GetSampleTemperatureForm(SMGlobals.HelpFile);
					// Unlike ShowSetSampleTemp's fixed range, these limits come from the
					// compatibility data for this instrument's name.
					parameterForm.Minimum = SMGlobals.Compat(iRemoteSM.Name).MinSampleTemp;
					parameterForm.Maximum = SMGlobals.Compat(iRemoteSM.Name).MaxSampleTemp;
					parameterForm.Prompt = SampleTemperatureLabel;

					s = root["SampleTemperature"].InnerText;
					// A value that does not parse, such as the off state text, opens the dialog at
					// 0.
					if (double.TryParse(s, NumberStyles.Float, DallenorResources.NumericFormat, out value))
						parameterForm.SettingValue = (float)value;
					else
						parameterForm.SettingValue = 0.0f;

					if (parameterForm.ShowDialog() == DialogResult.OK)
					{
						float temperature = parameterForm.SettingValue;
						// A temperature of 0 is stored as the boolean off state. Any other value
						// is written with the same numeric format used to read it, so it parses
						// again on the next edit.
						root["SampleTemperature"].InnerText = (temperature == 0.0f) ? OffState : Convert.ToString(temperature, DallenorResources.NumericFormat);
						outputXml = doc.OuterXml;
					}
				}
				break;
				case "SMColumnTemperature":
				{
					ParameterForm parameterForm = CoreSMFormManager.GetColumnTemperatureForm(SMGlobals.HelpFile);
					// If the limits cannot be read, the failure is logged and the dialog still
					// opens with the form's own limits.
					try
					{
						parameterForm.Minimum = iRemoteSM.MinColumnHeaterTemp;
						parameterForm.Maximum = iRemoteSM.MaxColumnHeaterTemp;
					}
					catch (Exception ex)
					{
						TraceLog.WriteException(ex, "Could not set new Column temperatures.");
					}

					// The stored value is read with the same numeric format the write below uses,
					// so an unchanged setting survives repeated edits.
					s = root["ColumnTemperature"].InnerText;
					if (double.TryParse(s, NumberStyles.Float, DallenorResources.NumericFormat, out value))
						parameterForm.SettingValue = (float)value;
					else
						parameterForm.SettingValue = 0.0f;

					if (parameterForm.ShowDialog() == DialogResult.OK)
					{
						float temperature = parameterForm.SettingValue;
						// A temperature of 0 is stored as the off state, matching the sample
						// temperature case.
						root["ColumnTemperature"].InnerText = (temperature == 0.0f) ? OffState : Convert.ToString(temperature, DallenorResources.NumericFormat);
						outputXml = doc.OuterXml;
					}
				}
				break;
			}
		}
	}
}
