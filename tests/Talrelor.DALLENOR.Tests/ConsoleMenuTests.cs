/*
 * Tests that drive the sample manager pages of a running console from the menu bar, the toolbar,
 * the schematics and the system page's tabs. Each test opens a page with Show, acts as a user
 * would through Menu or Click, and handles the modal window that opens with Answer. It then polls
 * with Until until the status XML, read from the remote interface, holds the expected value. The
 * console, the remote server and the instruments' settings are shared by every test in the
 * "Console" collection, which xUnit runs one test at a time. For that reason several tests put
 * back the counters, volumes, thresholds and valve positions they changed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.ConsoleStart;
using Talrelor.DALLENOR.Remote;
using Xunit;
using static Talrelor.DALLENOR.Tests.TestConsole;

namespace Talrelor.DALLENOR.Tests
{
	// Parts 007+008: the sample manager page's menus, schematics and compatibility layer,
	// driven from the console start against the instrument server stand-in. The console runs on a
	// thread of its own; the tests act on it through that thread.
	[Collection("Console")]
	public class ConsoleMenuTests
	{
		/// <summary>
		/// Instrument IDs of the two sample managers: Rotary is the one shown as "Sample Manager
		/// 1", XY the one shown as "Sample Manager 2".
		/// </summary>
		const string Rotary = "ACQ-SM#1", XY = "ACQ-SM#2";

		static IRemoteSM Remote(string sm)
		{
			// The value of TestConsole.Form is discarded; it is read only so that its getter runs
			// before Globals.Remote is used.
			TestConsole.Form.ToString();
			return (IRemoteSM)Globals.Remote.GetRemoteInterface(sm);
		}

		static string Status(string sm, string element)
		{
			// The status is parsed again on every call, so each poll of Until sees a fresh reading
			// rather than an earlier document.
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Remote(sm).AutosamplerStatusXml);
			// The XmlElement indexer returns the first child element of the root with that name,
			// or null if there is none, in which case InnerText throws.
			return doc.DocumentElement[element].InnerText;
		}

		static string Ics(string type, string id)
		{
			// Status texts such as Function are compared with this lookup instead of literal
			// strings; the type names the enumeration (tFunction, tFunctionTextID, gBoolean) and
			// the id names the entry.
			return AcquityResources.GetICSEnumeration("SampleManager", type, id);
		}

		/// <summary>
		/// Opens the menus along the path (menu|item|subitem) of the window's menu bar, as the user does,
		/// and clicks the last item later on the console's thread (it may open a modal window).
		/// </summary>
		static void Menu(Form page, string path)
		{
			// The whole walk is retried by Until until it returns true, because an item may be
			// missing or disabled until the page has read the instrument.
			Until(() => Ui(delegate(ConsoleParentForm c)
			{
				MenuStrip bar = null;
				// The last MenuStrip among the page's direct child controls is used.
				foreach (Control m in page.Controls)
					bar = m as MenuStrip ?? bar;
				ToolStripItemCollection items = bar.Items;
				ToolStripMenuItem found = null, top = null;
				// Example "Maintain|Replace|Sample syringe": Maintain is found and becomes top;
				// Replace is found in Maintain's drop-down once it has been shown; Sample syringe
				// is then found in Replace's drop-down.
				foreach (string n in path.Split('|'))
				{
					// The previous level's drop-down is opened before its items are searched, as
					// the user's pointer would open it.
					if (found != null)
						found.ShowDropDown();
					ToolStripMenuItem next = null;
					// Only an enabled item with the exact text counts; if several match, the last
					// one wins.
					foreach (ToolStripItem i in items)
						if (i.Text == n && i.Enabled)
							next = (ToolStripMenuItem)i;
					// On a miss the opened menu is closed again and false is returned, so the next
					// retry starts from a closed menu bar.
					if (next == null && top != null)
						top.HideDropDown();
					if ((found = next) == null)
						return false;
					top = top ?? found;
					items = found.DropDownItems;
				}
				// The click is posted with BeginInvoke so that Ui returns before any modal window
				// the command opens starts its message loop on the console's thread.
				c.BeginInvoke(new MethodInvoker(delegate { top.HideDropDown(); found.PerformClick(); }));
				return true;
			}));
		}

		[Fact]
		public void MaintainMenuReplacesPartDisablesMotorsParksValveResetsCounter()
		{
			SampleManagerTopForm page = Show<SampleManagerTopForm>("Sample Manager 1", Rotary);
			Menu(page, "Maintain|Replace|Sample syringe");
			// Both the replacement dialog and the instrument's Function must be showing before the
			// dialog is confirmed with OK.
			Until(() => Modal() is SMReplaceHWReset && Status(Rotary, "Function") == Ics("tFunction", "Fid_ReplaceSampleSyringe_1008"));
			Answer(Reply(DialogResult.OK));
			// Once the replacement is confirmed, the instrument runs a reset and only then goes
			// back to Idle.
			Until(() => Status(Rotary, "Function") == Ics("tFunction", "Fid_Reset_1005"));
			Until(() => Status(Rotary, "State") == "Idle");

			Menu(page, "Maintain|Disable motors");
			Answer(Reply(DialogResult.Yes));
			Until(() => Status(Rotary, "MotorsDisabled") == "true");
			Menu(page, "Control|Reset sample manager");
			// The reset started from the Control menu is also what enables the motors again.
			Until(() => Status(Rotary, "MotorsDisabled") == "false" && Status(Rotary, "Function") == Ics("tFunction", "Fid_Reset_1005"));
			Until(() => Status(Rotary, "State") == "Idle");

			// On this rotary module the valve is parked when the function text says so, whatever its position.
			Menu(page, "Maintain|Park injection valve");
			Answer(Reply(DialogResult.Yes));
			Until(() => Status(Rotary, "FunctionTextID") == Ics("tFunctionTextID", "FidState_InjValveParked_73"));
			// The page keeps its own parked flag, read here through its private field.
			Until(() => Ui(c => Get<bool>(page, "isSMInjectValveParkedFL")));
			Menu(page, "Maintain|Park injection valve");
			// The same menu command, given a second time without a confirmation, takes the valve
			// out of its parked state.
			Until(() => Status(Rotary, "State") == "Idle" && Status(Rotary, "FunctionTextID") != Ics("tFunctionTextID", "FidState_InjValveParked_73"));

			// The counter is saved so that it can be put back after the reset.
			int injections = int.Parse(Status(Rotary, "RunCounter"));
			Remote(Rotary).SetInjCnt(5);
			Until(() => Status(Rotary, "RunCounter") == "5");
			Menu(page, "Maintain|Reset injection counter");
			Answer(Reply(DialogResult.Yes));
			Until(() => Status(Rotary, "RunCounter") == "0");
			Remote(Rotary).SetInjCnt(injections);
		}

		[Fact]
		public void ConfigureVolumesAndPreheater()
		{
			// Status numbers are parsed with the invariant culture, and the original volumes are
			// kept so that they can be restored once the dialog has changed them.
			float loop = float.Parse(Status(Rotary, "LoopSizeUl"), CultureInfo.InvariantCulture), needle = float.Parse(Status(Rotary, "NeedleSizeUl"), CultureInfo.InvariantCulture);
			SampleManagerTopForm page = Show<SampleManagerTopForm>("Sample Manager 1", Rotary);
			Menu(page, "Configure|Volumes...");
			// The dialog's NumericUpDown fields are set directly and closed with OK, as if the
			// user had typed the values.
			Answer(f => { Get<NumericUpDown>(f, "loop").Value = 25; Get<NumericUpDown>(f, "needle").Value = 12; f.DialogResult = DialogResult.OK; });
			Until(() => float.Parse(Status(Rotary, "LoopSizeUl"), CultureInfo.InvariantCulture) == 25f && float.Parse(Status(Rotary, "NeedleSizeUl"), CultureInfo.InvariantCulture) == 12f);
			Remote(Rotary).SetLoopSize(loop);
			Remote(Rotary).SetNeedleSize(needle);

			Menu(page, "Configure|Preheater...");
			// In the preheater dialog, entry 2 of the list is the passive setting, as the next
			// wait shows.
			Answer(f => { Get<ComboBox>(f, "choice").SelectedIndex = 2; f.DialogResult = DialogResult.OK; });
			Until(() => Status(Rotary, "PreheaterState") == "Passive");
			Remote(Rotary).SetPreheater(ServerLibEnum.PreheaterSet.RMT_PREHEATER_ACTIVE);

			// The console software's version is the instrument server program's file version.
			Menu(page, "Configure|Module information...");
			Answer(f => { Assert.NotNull(Find<Label>(f, "1.60.6.0")); f.DialogResult = DialogResult.Cancel; });
		}

		[Fact]
		public void TroubleshootRearPanelAndResetNVRam()
		{
			SampleManagerTopForm page = Show<SampleManagerTopForm>("Sample Manager 2", XY);
			Menu(page, "Troubleshoot|Rear panel...");
			Answer(delegate(Form f)
			{
				CheckBox box = null;
				Action<Control> walk = null;
				// A depth-first walk through all nested controls takes the first CheckBox whose
				// text ends in "1", the switch that the status reports as Sw1.
				walk = delegate(Control p) { foreach (Control c in p.Controls) { if (box == null && c is CheckBox && c.Text.EndsWith("1")) box = (CheckBox)c; walk(c); } };
				walk(f);
				box.Checked = true;
				// The switch reaches the instrument while it is being checked, so the dialog is
				// closed with Cancel.
				f.DialogResult = DialogResult.Cancel;
			});
			Until(() => Status(XY, "Sw1") == "true");

			// A threshold of 7 is set so that the NVRAM reset can be seen taking it to 0; the old
			// value is restored afterwards.
			int threshold = int.Parse(Status(XY, "RunCounterThreshold"));
			Remote(XY).SetInjCntThreshold(7);
			Until(() => Status(XY, "RunCounterThreshold") == "7");
			Menu(page, "Troubleshoot|Reset NVRAM");
			// The reset asks for a confirmation (Yes) and then reports completion (OK).
			Answer(Reply(DialogResult.Yes));
			Answer(Reply(DialogResult.OK));
			Until(() => Status(XY, "RunCounterThreshold") == "0" && Status(XY, "Sw1") == "false");
			Remote(XY).SetInjCntThreshold(threshold);

			// The heater/cooler check closes with its Close button (Escape); service mode takes the password.
			page = Show<SampleManagerTopForm>("Sample Manager 1", Rotary);
			Menu(page, "Troubleshoot|Heater/cooler check...");
			Answer(f => ((Button)f.CancelButton).PerformClick());
			Menu(page, "Troubleshoot|Service mode");
			Answer(f => { Get<TextBox>(f, "password").Text = "service"; f.DialogResult = DialogResult.OK; });
			// The service mode flag is global, so it is cleared again for the other tests.
			Assert.True(Globals.isServiceMode);
			Globals.isServiceMode = false;
		}

		/// <summary>Clicks the window's toolbar button, or its control of that name, later on the console's thread.</summary>
		static void Click(Form f, object what)
		{
			Ui(delegate(ConsoleParentForm c)
			{
				// A string names a control anywhere under the form; a toolbar button whose Tag
				// equals what then replaces that target, which is the only way a ToolButton value
				// can match.
				Control target = what is string ? f.Controls.Find((string)what, true)[0] : null;
				// The toolbar field is named toolBar on the system page and toolbar on the other
				// pages.
				foreach (Control b in Get<ConsoleToolBar>(f, f is SystemForm ? "toolBar" : "toolbar").Controls)
					if (Equals(b.Tag, what))
						target = b;
				// Control.OnClick is protected, so it is called through reflection; this raises
				// Click even for labels and other controls that have no PerformClick.
				MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
				// The click is posted so that a modal window opened by the handler does not block
				// Ui; Ui needs a return value, hence the 0.
				c.BeginInvoke(new MethodInvoker(delegate { click.Invoke(target, new object[] { EventArgs.Empty }); }));
				return 0;
			});
		}

		static Action<Form> Choose(int option)
		{
			// Handles a RadioParameterForm by picking the option at that index and accepting with
			// OK.
			return f => { ((RadioParameterForm)f).Setting = option; f.DialogResult = DialogResult.OK; };
		}

		[Fact]
		public void InteractiveDisplayTakesControlAndSwitchesAValve()
		{
			SMSchematicForm form = Show<SMSchematicForm>("Sample Manager 1|Interactive Display", Rotary);
			// The schematic starts out exclusive and stops being exclusive only once the toolbar
			// button takes interactive control.
			Until(() => Ui(c => form.Exclusive));
			// The instrument's configuration enables auto defrost.
			Until(() => Ui(c => Get<Control>(form, "autoDefrostLabel").Text) == "Enabled");
			Click(form, ConsoleToolBar.ToolButton.Bioactive);
			Until(() => Ui(c => !form.Exclusive));
			// Option 0 turns the valve off and option 1 turns it on; for example, with the valve
			// on, Choose(0) is followed by a wait for "false", and Choose(1) then puts it back.
			bool on = Status(Rotary, "SolValPressureAssist") == "true";
			Click(form, "pressureAssistValveState");
			Answer(Choose(on ? 0 : 1));
			Until(() => Status(Rotary, "SolValPressureAssist") == (on ? "false" : "true"));
			Click(form, "pressureAssistValveState");
			Answer(Choose(on ? 1 : 0));
			Until(() => Status(Rotary, "SolValPressureAssist") == (on ? "true" : "false"));
			// Giving control back asks for a confirmation, after which the form is exclusive again
			// and the instrument returns to Idle.
			Click(form, ConsoleToolBar.ToolButton.Bioactive);
			Answer(Reply(DialogResult.OK));
			Until(() => Ui(c => form.Exclusive) && Status(Rotary, "State") == "Idle");
		}

		[Fact]
		public void XYSchematicWarnsThenMovesTheXAxis()
		{
			SMSchematicFormXY form = Show<SMSchematicFormXY>("Sample Manager 2|XYZ' Schematic", XY);
			Until(() => Ui(c => form.Exclusive));
			Click(form, ConsoleToolBar.ToolButton.ActivateSchematic);
			Until(() => Ui(c => !form.Exclusive));
			Click(form, "XMotor");
			// Option 2 for the X motor is answered first; the axis-move warning that follows is
			// captured so that its type can be checked.
			Answer(Choose(2));
			Form warning = null;
			Answer(f => (warning = f).DialogResult = DialogResult.OK);
			Assert.IsType<SMWarnAxisMove>(warning);
			Until(() => Status(XY, "XaxisRefSensor") == "true");
			Click(form, ConsoleToolBar.ToolButton.ActivateSchematic);
			Answer(Reply(DialogResult.OK));
			// After control is given back, the X axis is expected on its home sensor.
			Until(() => Ui(c => form.Exclusive) && Status(XY, "XaxisHomeSensor") == "true");
		}

		[Fact]
		public void RThetaSchematicTurnsTheTray()
		{
			// The tray angle is saved so that it can be restored through the compatibility layer
			// once the test has turned the tray.
			int tray = int.Parse(Status(Rotary, "TrayPositionDeg"));
			// A seal calibration sets the seal force.
			Remote(Rotary).CalibrateSeal();
			// The wait covers both a non-zero seal force and the end of the calibration, because
			// the seal details below show that force.
			Until(() => Status(Rotary, "SealForce") != "0.0" && Status(Rotary, "State") == "Idle");
			SMSchematicFormRTheta form = Show<SMSchematicFormRTheta>("Sample Manager 1|R-Theta Schematic", Rotary);
			Until(() => Ui(c => form.Exclusive));
			Click(form, ConsoleToolBar.ToolButton.MakeSchematicActiveButton);
			Until(() => Ui(c => !form.Exclusive));
			Click(form, "tray");
			// ParameterForm takes its setting as text; "90" is the tray angle in degrees.
			Answer(f => { ((ParameterForm)f).Setting = "90"; f.DialogResult = DialogResult.OK; });
			Until(() => Status(Rotary, "TrayPositionDeg") == "90");
			SMGlobals.Compat(Rotary).SetTrayPosition(tray);

			// Seal details on a machine whose culture writes a decimal comma: the seal force is read
			// as the instrument writes it.
			CultureInfo german = new CultureInfo("de-DE");
			// The expected text takes the invariant seal force times 100 in German format, so for
			// example a force of 0.5 appears as "50".
			string detail = "Force: " + (double.Parse(Status(Rotary, "SealForce"), CultureInfo.InvariantCulture) * 100).ToString(german)
				+ " NCompression: " + Status(Rotary, "SealCompression") + " mm";
			// The culture flows from this thread to the console's thread with each call.
			CultureInfo previous = Thread.CurrentThread.CurrentCulture;
			// The culture is changed only around the click and restored in finally, so that later
			// tests keep the thread's own culture.
			Thread.CurrentThread.CurrentCulture = german;
			try
			{
				Click(form, "sealDetails");
				Until(() => Ui(c => Popup(detail)));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = previous;
			}
			// Leaving the page gives interactive control back.
			Ui(delegate(ConsoleParentForm c) { c.BeginInvoke(new MethodInvoker(delegate { c.ShowSystem(c, EventArgs.Empty); })); return 0; });
			Answer(Reply(DialogResult.OK));
			Until(() => !Globals.Remote.RemoteSystem.IsInteractive && Status(Rotary, "State") == "Idle");
		}

		/// <summary>The system page's tab, selected, as the user does; its controls.</summary>
		static Control.ControlCollection Tab(string name)
		{
			return Ui(delegate(ConsoleParentForm c)
			{
				// The system page is reached through the parent's private systemForm field and its
				// private tabs field.
				TabControl tabs = Get<TabControl>(Get<SystemForm>(c, "systemForm"), "tabs");
				// TabPages[name] looks the page up by its key; it is selected first, as a user's
				// click would select it.
				tabs.SelectedTab = tabs.TabPages[name];
				// Each tab page holds a single container, and it is that container's controls that
				// are returned.
				return tabs.SelectedTab.Controls[0].Controls;
			});
		}

		[Fact]
		public void ControlPanelTileShowsStatusAndSwitchesLights()
		{
			// The second sample manager's tile: it is of the same type as the first.
			SM140ControlPanel tile = null;
			// Each control on the System tab is searched depth-first for an SM140ControlPanel, and
			// the tile for XY is kept; Until retries until the tile has been built.
			Until(() => (tile = Ui(c => { foreach (Control t in Tab("System")) { SM140ControlPanel p = Find<SM140ControlPanel>(t); if (p != null && p.InstrumentID == XY) return p; } return null; })) != null);
			Assert.Equal(XY, Ui(c => Get<Control>(tile, "consoleLabel1").Text));
			// The tile's sample temperature is compared with the status text exactly as the status
			// writes it.
			Until(() => Ui(c => Get<Control>(tile, "sampleTempBox").Text) == Status(XY, "SampleTemperatureDegC"));
			bool lights = Status(XY, "IsChamberLightOn") == "true";
			// SetLights reports through its return value whether the request went through; the
			// lights are then expected in the opposite state.
			Assert.True(Ui(c => tile.SetLights(!lights)));
			Until(() => Status(XY, "IsChamberLightOn") == (lights ? "false" : "true"));
		}

		[Fact]
		public void StatusTileShowsTemperaturesAndEditsAMethodsSampleTemperature()
		{
			SMStatusControl tile = null;
			// The Status tab is searched for the status control of the Rotary instrument by its
			// InstrumentID.
			Until(() => (tile = Ui(c => { foreach (Control t in Tab("Status")) if (t is SMStatusControl && ((IStatusControl)t).InstrumentID == Rotary) return (SMStatusControl)t; return null; })) != null);
			Until(() => Ui(c => Get<Control>(tile, "sampleTempBox").Text) == Status(Rotary, "SampleTemperatureDegC"));
			string xml = null;
			Ui(delegate(ConsoleParentForm c)
			{
				// ShowInstDialog opens a modal dialog, so it is posted; xml is filled in through
				// the out parameter only when the dialog closes, which is what the last Until
				// waits for.
				c.BeginInvoke(new MethodInvoker(delegate { ((IStatusControl)tile).ShowInstDialog("SMSampleTemperature", "<Method><SampleTemperature>10</SampleTemperature></Method>", out xml); }));
				return 0;
			});
			float shown = -1;
			// The dialog shows the 10 taken from the method XML; it is then set to 0 and accepted
			// with OK.
			Answer(f => { shown = ((ParameterForm)f).SettingValue; ((ParameterForm)f).SettingValue = 0; f.DialogResult = DialogResult.OK; });
			Assert.Equal(10f, shown);
			// A sample temperature of 0 is written back into the method as the gBoolean off text
			// rather than as a number.
			Until(() => xml == "<Method><SampleTemperature>" + Ics("gBoolean", "BooleanOff_0B") + "</SampleTemperature></Method>");
		}

		/// <summary>
		/// Depth-first, pre-order search: p itself is returned if it is a T, otherwise the first
		/// match among its descendants, or null if there is none.
		/// </summary>
		static T Find<T>(Control p) where T : Control
		{
			if (p is T)
				return (T)p;
			foreach (Control c in p.Controls)
			{
				T found = Find<T>(c);
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void CountersTabShowsInjectionCounterAndLeakDetectors()
		{
			// The counter is saved, then set to 321 so that the tab's display can be recognised,
			// and restored at the end.
			int injections = int.Parse(Status(Rotary, "RunCounter"));
			Remote(Rotary).SetInjCnt(321);
			SMInjectionsCounterControl counter = null;
			// The counters control belonging to Rotary is picked out by the Name of its RemoteSM.
			Until(() => (counter = Ui(c => { foreach (Control t in Tab("Counters")) if (t is SMInjectionsCounterControl && ((SMInjectionsCounterControl)t).RemoteSM.Name == Rotary) return (SMInjectionsCounterControl)t; return null; })) != null);
			// At least one leak detector control on the tab must show "No leak".
			Until(() => Ui(c => { foreach (Control t in Tab("Counters")) if (t is LeakDetectorUserControl && Get<Label>(t, "state").Text == "No leak") return true; return false; }));
			Until(() => Ui(c => counter.CounterValue == 321));
			// The threshold shown must match the status text exactly.
			Assert.Equal(Status(Rotary, "RunCounterThreshold"), Ui(c => counter.Threshold.ToString()));
			Remote(Rotary).SetInjCnt(injections);
		}

		[Fact]
		public void StartupTabRunsAndAdvancesStartup()
		{
			GroupBox box = null;
			// Each instrument's startup options sit in a GroupBox titled with its page name.
			Until(() => (box = Ui(c => { foreach (Control t in Tab("Startup")) if (t.Text == "Sample Manager 1") return (GroupBox)t; return null; })) != null);
			Func<string, Button> button = n => Ui(c => Find<Button>(box, n));
			IStartup startup = Ui(c => ((IStartupFormManager2)Globals.GetFormManager(Rotary)).Startup);
			string log = LogWriter.LogFile(Globals.Remote.RemoteSystem.GetContext());
			// Counts the CALSEAL entries in the message log plus one, from the Split: a log with
			// two entries gives 3, and a missing file gives 0. A log that first appears during the
			// run therefore still shows an increase.
			Func<int> seals = () => File.Exists(log) ? File.ReadAllText(log).Split(new[] { "CALSEAL" }, StringSplitOptions.None).Length : 0;
			int logged = seals();
			CheckBox seal = Ui(c => Find<CheckBox>(box, "Characterize needle seal"));
			// The option is checked and Run is clicked on the console's thread, in that order, so
			// that the run includes the seal characterization.
			Ui(delegate(ConsoleParentForm c) { seal.Checked = true; button("Run").PerformClick(); return 0; });
			try
			{
				// The startup moves through PreRunStartup, then Conditioning after the first
				// Advance; the second Advance leads to the seal calibration and then back to Idle.
				Until(() => startup.StartupState == StState.PreRunStartup && Status(Rotary, "State") == "Running");
				Until(() => Status(Rotary, "State") == "Idle");
				Ui(delegate(ConsoleParentForm c) { button("Advance").PerformClick(); return 0; });
				Until(() => startup.StartupState == StState.Conditioning);
				Ui(delegate(ConsoleParentForm c) { button("Advance").PerformClick(); return 0; });
				Until(() => Status(Rotary, "Function") == Ics("tFunction", "Fid_CalibrateSeal_1038"));
				Until(() => startup.StartupState == StState.Idle && seals() > logged);
			}
			finally
			{
				// The option is cleared in finally so that startups in later tests do not include
				// the seal characterization.
				Ui(delegate(ConsoleParentForm c) { seal.Checked = false; return 0; });
			}
		}

		/// <summary>
		/// Unlike the other overload, only the descendants of p are searched, not p itself; the
		/// first control of type T with exactly that text is returned, in pre-order.
		/// </summary>
		static T Find<T>(Control p, string text) where T : Control
		{
			foreach (Control c in p.Controls)
			{
				T found = c is T && c.Text == text ? (T)c : Find<T>(c, text);
				if (found != null)
					return found;
			}
			return null;
		}

		[Fact]
		public void NanoFlowButtonShowsTheTrapValvePath()
		{
			// The console start asks the pump whether the system is nano; the test server's pump is not,
			// so the parameter is set here as the start sets it, and the system toolbar built again.
			Remote(Rotary).SetTrappingValvePosition(1);
			SystemParameters.SetValue("IsNano", true);
			try
			{
				// The console reads the instrument through its cache, refreshed on a timer.
				IRemoteSM cached = (IRemoteSM)((CoreSMFormManager)Globals.GetFormManager(Rotary)).Instrument;
				// The wait is on the form manager's cached instrument, not the server, because the
				// flow dialog is built from that cache.
				Until(() => cached.AutosamplerStatusXml.Contains("<TrapValveState>" + Ics("tTrapValveState", "TrapValveOn_1") + "<"));
				SystemToolBar bar = Ui(c => Get<SystemToolBar>(Get<SystemForm>(c, "systemForm"), "toolBar"));
				// The toolbar is handed to the form manager again so that it rebuilds its buttons
				// with IsNano set.
				Ui(delegate(ConsoleParentForm c) { ((IFormManager2)Globals.GetFormManager(Rotary)).SetSystemToolBar(bar); return 0; });
				Click(Ui(c => Get<SystemForm>(c, "systemForm")), ConsoleToolBar.ToolButton.Flow);
				bool trapping = false;
				// The flow dialog's trapping button must be checked for the trap valve path; the
				// dialog is then closed with Cancel.
				Answer(f => { trapping = Find<SMFlowControl>(f).trappingButton.Checked; f.DialogResult = DialogResult.Cancel; });
				Assert.True(trapping);
			}
			finally
			{
				SystemParameters.SetValue("IsNano", false);
				Remote(Rotary).SetTrappingValvePosition(2);
			}
		}

		[Fact]
		public void CompatAnswersVersionQueries()
		{
			// The value of TestConsole.Form is read for the same reason as in Remote, before
			// SMGlobals.Compat is used.
			TestConsole.Form.ToString();
			ISMFormManagerCompatibility compat = SMGlobals.Compat(XY);
			Assert.False(string.IsNullOrEmpty(compat.ServerVersion));
			// IsServer145 is asked with true and must answer true.
			Assert.True(compat.IsServer145(true));
		}
	}
}
