using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Loop and needle volumes of the sample manager (µL), from its status; OK sends the changed
	/// ones.
	/// </summary>
	public class SMConfigVolumes : ConsoleDialog
	{
		private readonly IRemoteSM iRemoteSM;
		private readonly NumericUpDown loop = Volume(), needle = Volume();
		private readonly decimal loopWas, needleWas;

		private static NumericUpDown Volume()
		{
			NumericUpDown n = new NumericUpDown();
			n.DecimalPlaces = 1;
			n.Maximum = 1000;
			return n;
		}

		public SMConfigVolumes(IRemoteSM iRemote) : base(Resources.GetString("SMTopForm_MenuVolumes").TrimEnd('.'))
		{
			iRemoteSM = iRemote;
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(iRemote.AutosamplerStatusXml);
			loop.Value = loopWas = Convert.ToDecimal(doc.DocumentElement["LoopSizeUl"].InnerText, AcquityResources.NumericFormat);
			needle.Value = needleWas = Convert.ToDecimal(doc.DocumentElement["NeedleSizeUl"].InnerText, AcquityResources.NumericFormat);
			Row("Loop volume (µL):", loop);
			Row("Needle volume (µL):", needle);
			Buttons("OK", true);
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
				if (loop.Value != loopWas)
					iRemoteSM.SetLoopSize((float)loop.Value);
				if (needle.Value != needleWas)
					iRemoteSM.SetNeedleSize((float)needle.Value);
			}
			base.OnClosing(e);
		}
	}

	/// <summary>
	/// A choice of one value of an enumeration or list, sent on OK.
	/// </summary>
	public class SMChoiceDialog : ConsoleDialog
	{
		protected readonly ComboBox choice = new ComboBox();

		public SMChoiceDialog(string caption, string label, object[] items, object selected) : base(caption)
		{
			choice.DropDownStyle = ComboBoxStyle.DropDownList;
			choice.Items.AddRange(items);
			choice.SelectedItem = selected;
			Row(label, choice);
			Buttons("OK", true);
		}
	}

	/// <summary>
	/// The column preheater setting: disabled, active or passive.
	/// </summary>
	public class SMConfigPreheater : SMChoiceDialog
	{
		private readonly IRemoteSM iRemoteSM;

		public SMConfigPreheater(IRemoteSM iRemote)
			: base(Resources.GetString("SMTopForm_MenuPreheater").TrimEnd('.'), "Preheater:", new object[] { ServerLibEnum.PreheaterSet.RMT_PREHEATER_DISABLE, ServerLibEnum.PreheaterSet.RMT_PREHEATER_ACTIVE, ServerLibEnum.PreheaterSet.RMT_PREHEATER_PASSIVE }, ServerLibEnum.PreheaterSet.RMT_PREHEATER_ACTIVE)
		{
			iRemoteSM = iRemote;
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
				iRemoteSM.SetPreheater((ServerLibEnum.PreheaterSet)choice.SelectedItem);
			base.OnClosing(e);
		}
	}

	/// <summary>
	/// Numeric referencing: the order in which the positions of the plates are numbered.
	/// </summary>
	public class NumericReferencing : SMChoiceDialog
	{
		private readonly IRemoteSM iRemoteSM;

		public NumericReferencing(IRemoteSM iRemote)
			: base(Resources.GetString("SMTopForm_MenuNumericReferencing").TrimEnd('.'), "Plate traversal:", new object[] { "HorizontalDiscontinuous", "HorizontalContinuous", "VerticalDiscontinuous", "VerticalContinuous" }, iRemote.PlateTraversal)
		{
			iRemoteSM = iRemote;
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
				iRemoteSM.PlateTraversal = (string)choice.SelectedItem;
			base.OnClosing(e);
		}
	}

	/// <summary>
	/// The plate type on each tray position, from the plate definitions the instrument knows.
	/// </summary>
	public class PlateSetup : ConsoleDialog
	{
		private const int Positions = 2;
		private readonly IRemoteSM iRemoteSM;
		private readonly ComboBox[] plates = new ComboBox[Positions];

		public PlateSetup(IRemoteSM iRemote) : base(Resources.GetString("SMTopForm_MenuPlateSetup").TrimEnd('.'))
		{
			iRemoteSM = iRemote;
			string[] names = iRemote.GetPlateNames();
			for (int i = 0; i < Positions; i++)
			{
				plates[i] = new ComboBox();
				plates[i].DropDownStyle = ComboBoxStyle.DropDownList;
				plates[i].Items.AddRange(names);
				Row("Position " + (i + 1) + ":", plates[i]);
			}
			Buttons("OK", true);
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
			{
				Dictionary<int, string> setup = new Dictionary<int, string>();
				for (int i = 0; i < Positions; i++)
					if (!string.IsNullOrEmpty(plates[i].Text))
						setup[i + 1] = plates[i].Text;
				iRemoteSM.SetPlateNames(setup);
				iRemoteSM.ReadPlateSetup();
			}
			base.OnClosing(e);
		}
	}

	/// <summary>
	/// The sample organizer attached to the sample manager: its serial number (empty for none)
	/// and network address.
	/// </summary>
	public class SMConfiguration : ConsoleDialog
	{
		private readonly TextBox serial = new TextBox(), address = new TextBox();

		public SMConfiguration(string instrumentSerial) : base(Resources.GetString("SOName") + " - " + instrumentSerial)
		{
			Row("Serial number:", serial);
			Row("IP address:", address);
			Buttons("OK", true);
		}

		public string SerialNumber
		{
			get { return serial.Text; }
			set { serial.Text = value; }
		}

		public string IpAddress
		{
			get { return address.Text; }
		}
	}

	/// <summary>
	/// Preferences of the XY sample manager: warn or fail on a missing vial.
	/// </summary>
	public class SMPreferences : ConsoleDialog
	{
		private readonly RadioButton warn = new RadioButton(), fail = new RadioButton();

		public SMPreferences() : base(Resources.GetString("SMTopForm_MenuPreferences").TrimEnd('.'))
		{
			warn.Text = "Warn and continue";
			fail.Text = "Fail the injection";
			Row("Missing vial:", warn);
			Row(" ", fail);
			Buttons("OK", true);
		}

		public bool WarnOnMissingVial
		{
			get { return warn.Checked; }
			set { warn.Checked = value; fail.Checked = !value; }
		}
	}

	/// <summary>
	/// Shown while a part is replaced: the sample manager has moved it to its change position;
	/// Reset homes the sample manager when the new part is in.
	/// </summary>
	public class SMReplaceHWReset : ConsoleDialog
	{
		private readonly IRemoteSM iRemoteSM;

		public SMReplaceHWReset(string caption, IRemoteSM iRemote) : base(caption)
		{
			iRemoteSM = iRemote;
			Label text = Value("Replace the part, then click Reset to return the sample manager to operation.");
			text.Height = 36;
			Row(null, text);
			Buttons("Reset", false);
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if (DialogResult == DialogResult.OK)
				iRemoteSM.ResetAutosampler();
			base.OnClosing(e);
		}
	}

	/// <summary>
	/// The contact-closure outputs of the rear panel: each check box switches one output.
	/// </summary>
	public class SMRearPanel : ConsoleDialog
	{
		public SMRearPanel(IRemoteSM iRemote) : base(Resources.GetString("SMTopForm_MenuRearPanel").TrimEnd('.'))
		{
			foreach (ServerLibEnum.SMSwitches sw in Enum.GetValues(typeof(ServerLibEnum.SMSwitches)))
			{
				CheckBox box = new CheckBox();
				box.Text = sw.ToString().Replace("RMT_SW_", "").Replace('_', ' ');
				ServerLibEnum.SMSwitches which = sw;
				box.CheckedChanged += delegate { iRemote.SetSwitchState(which, box.Checked); };
				Row(null, box);
			}
			Buttons("Close", false);
		}
	}

	/// <summary>
	/// Runs a heater/cooler test of the sample manager (through its compatibility layer) and
	/// shows its results when the sample manager is idle again.
	/// </summary>
	public class SMHeaterCoolerUserCheck : ConsoleDialog
	{
		private readonly IRemoteSM iRemoteSM;
		private readonly TextBox results = new TextBox();
		private readonly Timer poll = new Timer();

		public SMHeaterCoolerUserCheck(IRemoteSM iRemote) : this(iRemote, Resources.GetString("SMTopForm_HeaterCoolerUserCheck").TrimEnd('.'))
		{
		}

		protected SMHeaterCoolerUserCheck(IRemoteSM iRemote, string caption) : base(caption)
		{
			iRemoteSM = iRemote;
			results.Multiline = true;
			results.ReadOnly = true;
			results.ScrollBars = ScrollBars.Vertical;
			results.Height = 160;
			Row(null, results);
			Button start = Buttons("Start", true);
			start.DialogResult = DialogResult.None;
			((Button)CancelButton).Text = "Close";
			start.Click += delegate
			{
				start.Enabled = false;
				results.Text = "Running...";
				Start(SMGlobals.Compat(iRemoteSM.Name));
				poll.Start();
			};
			poll.Interval = 2000;
			poll.Tick += delegate
			{
				if (!iRemoteSM.IsIdle)
					return;
				poll.Stop();
				string xml;
				results.Text = Results(SMGlobals.Compat(iRemoteSM.Name), out xml) ? ToText(xml) : Resources.GetString("SM_NullValueOrEmptyStringAsResults");
				start.Enabled = true;
			};
		}

		protected virtual void Start(ISMFormManagerCompatibility compat)
		{
			compat.HeaterCoolerUserCheck();
		}

		protected virtual bool Results(ISMFormManagerCompatibility compat, out string xml)
		{
			return compat.GetHeaterCoolerUserCheckResults(out xml);
		}

		/// <summary>
		/// The results, one "name: value" line per element.
		/// </summary>
		private static string ToText(string xml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			string text = "";
			foreach (XmlNode n in doc.DocumentElement.ChildNodes)
				text += n.Name + ": " + n.InnerText + Environment.NewLine;
			return text;
		}

		protected override void OnClosed(EventArgs e)
		{
			poll.Stop();
			base.OnClosed(e);
		}
	}

	/// <summary>
	/// The heater/cooler service test.
	/// </summary>
	public class SMHeaterCoolerServDiagTest : SMHeaterCoolerUserCheck
	{
		public SMHeaterCoolerServDiagTest(IRemoteSM iRemote) : base(iRemote, Resources.GetString("SMTopForm_HeaterCoolerServDiagTest").TrimEnd('.'))
		{
		}

		protected override void Start(ISMFormManagerCompatibility compat)
		{
			compat.HeaterCoolerServDiagTest();
		}

		protected override bool Results(ISMFormManagerCompatibility compat, out string xml)
		{
			return compat.GetHeaterCoolerServDiagTestResults(out xml);
		}
	}
}
