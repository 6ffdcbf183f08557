using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.ConsoleStart;
using Talrelor.DALLENOR.Remote;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
	// Parts 007+008: the sample manager page's menus, schematics and compatibility layer (J23-J34),
	// driven from the console start against the instrument server stand-in. The console runs on a
	// thread of its own; the tests act on it through that thread.
	public class ConsoleMenuTests
	{
		const string Rotary = "ACQ-SM#1", XY = "ACQ-SM#2";
		static readonly Lazy<ConsoleParentForm> console = new Lazy<ConsoleParentForm>(StartConsole);

		static ConsoleParentForm StartConsole()
		{
			TestServer.Connect();
			ConsoleParentForm form = null;
			ManualResetEvent shown = new ManualResetEvent(false);
			Thread ui = new Thread(delegate()
			{
				form = new ConsoleParentForm(null);
				form.Shown += delegate { shown.Set(); };
				Application.Run(form);
			});
			ui.IsBackground = true;
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();
			Assert.True(shown.WaitOne(60000));
			return form;
		}

		static T Ui<T>(Func<ConsoleParentForm, T> f)
		{
			ConsoleParentForm c = console.Value;
			return (T)c.Invoke(new Func<T>(delegate { return f(c); }));
		}

		static void Until(Func<bool> done, [CallerLineNumber] int line = 0)
		{
			DateTime end = DateTime.Now.AddSeconds(40);
			while (!done() && DateTime.Now < end)
				Thread.Sleep(200);
			Assert.True(done(), "line " + line);
		}

		static IRemoteSM Remote(string sm)
		{
			console.Value.ToString();
			return (IRemoteSM)Globals.Remote.GetRemoteInterface(sm);
		}

		static string Status(string sm, string element)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Remote(sm).AutosamplerStatusXml);
			return doc.DocumentElement[element].InnerText;
		}

		static string Ics(string type, string id)
		{
			return AcquityResources.GetICSEnumeration("SampleManager", type, id);
		}

		static T Get<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (fi != null)
					return (T)fi.GetValue(o);
			}
			throw new MissingFieldException(name);
		}

		/// <summary>Selects the navigator node below the system node; the visible window of type T.</summary>
		static T Show<T>(string path, string sm = null) where T : Form
		{
			Ui(delegate(ConsoleParentForm c)
			{
				TreeNodeCollection level;
				c.NavigatorTree.SelectedNode = null;
				c.NavigatorTree.SelectedNode = Globals.FindNode(c.NavigatorTree.Nodes, c.SystemDesciption + "|" + path, out level);
				return 0;
			});
			T form = null;
			Until(() => (form = Ui(c => c.ActiveMdiChild as T)) != null && Ui(c => form.Visible && (sm == null || Get<IRemoteSM>(form, "iRemoteSM").Name == sm)));
			return form;
		}

		/// <summary>The item at the path (menu|item|subitem) of the window's menu bar.</summary>
		static ToolStripMenuItem Item(Form f, string path)
		{
			string[] names = path.Split('|');
			foreach (Control c in f.Controls)
				if (c is MenuStrip)
				{
					ToolStripItemCollection items = ((MenuStrip)c).Items;
					ToolStripMenuItem found = null;
					foreach (string n in names)
					{
						found = null;
						foreach (ToolStripItem i in items)
							if (i.Text == n)
								found = (ToolStripMenuItem)i;
						if (found == null)
							break;
						items = found.DropDownItems;
					}
					if (found != null)
						return found;
				}
			return null;
		}

		/// <summary>Clicks the menu item later on the console's thread (it may open a modal window).</summary>
		static void Menu(Form page, string path)
		{
			ToolStripMenuItem item = null;
			Until(() => (item = Ui(c => Item(page, path))) != null);
			Ui(delegate(ConsoleParentForm c) { c.BeginInvoke(new MethodInvoker(item.PerformClick)); return 0; });
		}

		/// <summary>The modal window open now, if any.</summary>
		static Form Modal()
		{
			return Ui(delegate(ConsoleParentForm c)
			{
				foreach (Form f in Application.OpenForms)
					if (f.Modal)
						return f;
				return null;
			});
		}

		/// <summary>Waits for the next modal window and acts on it on the console's thread, as the user would.</summary>
		static void Answer(Action<Form> answer, [CallerLineNumber] int line = 0)
		{
			Form f = null;
			Until(() => (f = Modal()) != null, line);
			Ui(delegate(ConsoleParentForm c) { answer(f); return 0; });
			Until(() => !Ui(c => f.Visible), line);
		}

		static Action<Form> Reply(DialogResult r)
		{
			return f => f.DialogResult = r;
		}

		[Fact]
		public void J23_MaintainMenuReplacesPartDisablesMotorsParksValveResetsCounter()
		{
			SampleManagerTopForm page = Show<SampleManagerTopForm>("Sample Manager 1", Rotary);
			Menu(page, "Maintain|Replace|Sample syringe");
			Until(() => Modal() is SMReplaceHWReset && Status(Rotary, "Function") == Ics("tFunction", "Fid_ReplaceSampleSyringe_1008"));
			Answer(Reply(DialogResult.OK));
			Until(() => Status(Rotary, "Function") == Ics("tFunction", "Fid_Reset_1005"));
			Until(() => Status(Rotary, "State") == "Idle");

			Menu(page, "Maintain|Disable motors");
			Answer(Reply(DialogResult.Yes));
			Until(() => Status(Rotary, "MotorsDisabled") == "true");
			Menu(page, "Control|Reset sample manager");
			Until(() => Status(Rotary, "MotorsDisabled") == "false" && Status(Rotary, "Function") == Ics("tFunction", "Fid_Reset_1005"));
			Until(() => Status(Rotary, "State") == "Idle");

			// The page takes a valve in Load for parked (a click then resets); the valve goes to Inject first.
			SMGlobals.Compat(Rotary).SetInjectValvePosition(ServerLibEnum.InjectValvePosition.RMT_INJVLVPOS_INJECT);
			Until(() => Ui(c => !Get<bool>(page, "isSMInjectValveParkedXY") && !Get<bool>(page, "isSMInjectValveParkedFL")));
			Menu(page, "Maintain|Park injection valve");
			Answer(Reply(DialogResult.Yes));
			Until(() => Status(Rotary, "FunctionTextID") == Ics("tFunctionTextID", "FidState_InjValveParked_73"));

			Remote(Rotary).SetInjCnt(5);
			Until(() => Status(Rotary, "RunCounter") == "5");
			Menu(page, "Maintain|Reset injection counter");
			Answer(Reply(DialogResult.Yes));
			Until(() => Status(Rotary, "RunCounter") == "0");
		}

		[Fact]
		public void J24_ConfigureVolumesSetsLoopAndNeedleSize()
		{
			SampleManagerTopForm page = Show<SampleManagerTopForm>("Sample Manager 1", Rotary);
			Menu(page, "Configure|Volumes...");
			Answer(f => { Get<NumericUpDown>(f, "loop").Value = 25; Get<NumericUpDown>(f, "needle").Value = 12; f.DialogResult = DialogResult.OK; });
			Until(() => float.Parse(Status(Rotary, "LoopSizeUl"), CultureInfo.InvariantCulture) == 25f && float.Parse(Status(Rotary, "NeedleSizeUl"), CultureInfo.InvariantCulture) == 12f);
		}

		[Fact]
		public void J25_TroubleshootRearPanelAndResetNVRam()
		{
			SampleManagerTopForm page = Show<SampleManagerTopForm>("Sample Manager 2", XY);
			Menu(page, "Troubleshoot|Rear panel...");
			Answer(delegate(Form f)
			{
				CheckBox box = null;
				Action<Control> walk = null;
				walk = delegate(Control p) { foreach (Control c in p.Controls) { if (box == null && c is CheckBox && c.Text.EndsWith("1")) box = (CheckBox)c; walk(c); } };
				walk(f);
				box.Checked = true;
				f.DialogResult = DialogResult.Cancel;
			});
			Until(() => Status(XY, "Sw1") == "true");

			Remote(XY).SetInjCntThreshold(7);
			Until(() => Status(XY, "RunCounterThreshold") == "7");
			Menu(page, "Troubleshoot|Reset NVRAM");
			Answer(Reply(DialogResult.Yes));
			Answer(Reply(DialogResult.OK));
			Until(() => Status(XY, "RunCounterThreshold") == "0" && Status(XY, "Sw1") == "false");
		}

		[Fact]
		public void J28_RThetaSchematicShows()
		{
			Assert.NotNull(Show<SMSchematicFormRTheta>("Sample Manager 1|R-Theta Schematic"));
		}

		/// <summary>The system page's tab, selected, as the user does; its controls.</summary>
		static Control.ControlCollection Tab(string name)
		{
			return Ui(delegate(ConsoleParentForm c)
			{
				TabControl tabs = Get<TabControl>(Get<SystemForm>(c, "systemForm"), "tabs");
				tabs.SelectedTab = tabs.TabPages[name];
				return tabs.SelectedTab.Controls[0].Controls;
			});
		}

		[Fact]
		public void J29_ControlPanelTileShowsStatusAndSwitchesLights()
		{
			SM140ControlPanel tile = null;
			Until(() => (tile = Ui(c => { foreach (Control t in Tab("System")) { SM140ControlPanel p = Find<SM140ControlPanel>(t); if (p != null && p.InstrumentID == Rotary) return p; } return null; })) != null);
			Until(() => Ui(c => Get<Control>(tile, "sampleTempBox").Text) == Status(Rotary, "SampleTemperatureDegC"));
			bool lights = Status(Rotary, "IsChamberLightOn") == "true";
			Assert.True(Ui(c => tile.SetLights(!lights)));
			Until(() => Status(Rotary, "IsChamberLightOn") == (lights ? "false" : "true"));
		}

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
		public void J31_CountersTabShowsInjectionCounterAndLeakDetectors()
		{
			Remote(Rotary).SetInjCnt(321);
			SMInjectionsCounterControl counter = null;
			Until(() => (counter = Ui(c => { foreach (Control t in Tab("Counters")) if (t is SMInjectionsCounterControl && ((SMInjectionsCounterControl)t).RemoteSM.Name == Rotary) return (SMInjectionsCounterControl)t; return null; })) != null);
			Assert.True(Ui(c => { foreach (Control t in Tab("Counters")) if (t is LeakDetectorUserControl) return true; return false; }));
			Until(() => Ui(c => { ((ICounterControl)counter).UpdateControl(); return counter.CounterValue == 321; }));
			Assert.Equal(Status(Rotary, "RunCounterThreshold"), Ui(c => counter.Threshold.ToString()));
		}

		[Fact]
		public void J32_StartupTabRunsAndAdvancesStartup()
		{
			GroupBox box = null;
			Until(() => (box = Ui(c => { foreach (Control t in Tab("Startup")) if (t.Text == "Sample Manager 1") return (GroupBox)t; return null; })) != null);
			Func<string, Button> button = n => Ui(c => Find<Button>(box, n));
			IStartup startup = Ui(c => ((IStartupFormManager2)Globals.GetFormManager(Rotary)).Startup);
			Ui(delegate(ConsoleParentForm c) { button("Run").PerformClick(); return 0; });
			Until(() => startup.StartupState == StState.PreRunStartup && Status(Rotary, "State") == "Running");
			Until(() => Status(Rotary, "State") == "Idle");
			Ui(delegate(ConsoleParentForm c) { button("Advance").PerformClick(); return 0; });
			Until(() => startup.StartupState == StState.Conditioning);
			Ui(delegate(ConsoleParentForm c) { button("Advance").PerformClick(); return 0; });
			Until(() => startup.StartupState == StState.Idle);
		}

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
		public void J34_CompatAnswersVersionQueries()
		{
			console.Value.ToString();
			ISMFormManagerCompatibility compat = SMGlobals.Compat(XY);
			Assert.False(string.IsNullOrEmpty(compat.ServerVersion));
			Assert.True(compat.IsServer145(true));
		}
	}
}
