using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.ConsoleStart;
using Talrelor.DALLENOR.Remote;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
	// Parts 007+008: the console start with the sample manager status page (J19-J22, J35),
	// against the instrument server stand-in. The console runs on a thread of its own, as a
	// program does; the tests act on it through that thread.
	public class ConsoleStatusPageTests
	{
		const string Rotary = "ACQ-SM#1";
		static readonly Lazy<ConsoleParentForm> console = new Lazy<ConsoleParentForm>(StartConsole);
		static readonly Lazy<IRemote> server = new Lazy<IRemote>(TestServer.Connect);

		static ConsoleParentForm StartConsole()
		{
			Assert.NotNull(TestServer.SettingsDirectory);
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

		/// <summary>Runs f on the console's thread.</summary>
		static T Ui<T>(Func<ConsoleParentForm, T> f)
		{
			ConsoleParentForm c = console.Value;
			return (T)c.Invoke(new Func<T>(delegate { return f(c); }));
		}

		/// <summary>Waits for done; it reads the console through Ui, the server directly.</summary>
		static void Until(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(40);
			while (!done() && DateTime.Now < end)
				Thread.Sleep(200);
			Assert.True(done());
		}

		/// <summary>An element of the sample manager's status, read from the server directly.</summary>
		static string Status(string element)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(server.Value.GetRemoteInterface(Rotary).StatusXml);
			return doc.DocumentElement[element].InnerText;
		}

		/// <summary>
		/// Selects the navigator node at the path below the system node; the status page shown
		/// (the tests show the first sample manager's only).
		/// </summary>
		static Form Show(ConsoleParentForm c, string path)
		{
			TreeNodeCollection level;
			c.NavigatorTree.SelectedNode = null;
			c.NavigatorTree.SelectedNode = Globals.FindNode(c.NavigatorTree.Nodes, c.SystemDesciption + "|" + path, out level);
			foreach (Form f in c.MdiChildren)
				if (f.Visible && f is SampleManagerTopForm)
					return f;
			return null;
		}

		static Control Find(Form f, string name)
		{
			return f.Controls.Find(name, true)[0];
		}

		/// <summary>Answers the next modal dialog the console opens with OK, as a user would.</summary>
		static void Answer(Action<Form> answer)
		{
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
			t.Interval = 300;
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.Modal)
					{
						t.Stop();
						answer(f);
						((IButtonControl)f.AcceptButton).PerformClick();
						return;
					}
			};
			t.Start();
		}

		/// <summary>A command of the page's menu bar.</summary>
		static ToolStripMenuItem MenuItem(Form page, string menu, string command)
		{
			foreach (Control c in page.Controls)
				if (c is MenuStrip)
					foreach (ToolStripMenuItem m in ((MenuStrip)c).Items)
						if (m.Text == menu)
							foreach (ToolStripItem i in m.DropDownItems)
								if (i.Text == command)
									return (ToolStripMenuItem)i;
			return null;
		}

		[Fact]
		public void ConsoleStartShowsNavigatorAndStatusPage()
		{
			Assert.Equal(2, Ui(delegate(ConsoleParentForm c)
			{
				int n = 0;
				foreach (object fm in c.InstrumentFormList.Values)
					n += fm is SMFormManager ? 1 : 0;
				return n;
			}));
			TreeNodeCollection level;
			foreach (string path in new string[] { "Sample Manager 1|Interactive Display", "Sample Manager 1|R-Theta Schematic", "Sample Manager 2|XYZ' Schematic" })
				Assert.NotNull(Ui(c => Globals.FindNode(c.NavigatorTree.Nodes, c.SystemDesciption + "|" + path, out level)));
			Assert.NotNull(Ui(c => Show(c, "Sample Manager 1")));
			Assert.EndsWith("[Sample Manager 1]", Ui(c => c.Text));
		}

		[Fact]
		public void StatusPageShowsLiveStatus()
		{
			Form page = Ui(c => Show(c, "Sample Manager 1"));
			Until(() => Ui(c => Find(page, "ambientTempBox").Text) == float.Parse(Status("AmbientTemperatureDegC"), CultureInfo.InvariantCulture).ToString("F1")
				&& Ui(c => ((ConsoleStatusLED)Find(page, "powerLed")).Mode) == LED.Mode.On
				&& Ui(c => ((ConsoleStatusLED)Find(page, "statusLed")).Mode) == new ConsoleStatusLED().StringToMode(Status("LedState"))
				&& Ui(c => Find(page, "injectorValve").Text) == Status("InjectionValveState"));
			Assert.Equal("psi", Ui(c => Find(page, "pressureUnits").Text));
		}

		[Fact]
		public void SampleTemperatureIsSetFromStatusPage()
		{
			Form page = Ui(c => Show(c, "Sample Manager 1"));
			Ui(delegate(ConsoleParentForm c)
			{
				Answer(f => ((ParameterForm)f).Setting = "12");
				MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
				c.BeginInvoke(new MethodInvoker(delegate { click.Invoke(Find(page, "sampleBox"), new object[] { EventArgs.Empty }); }));
				return 0;
			});
			Until(() => Status("SampleTempSetPointDegC").StartsWith("12") && Ui(c => Find(page, "sampleBox").Text).StartsWith("12"));
		}

		[Fact]
		public void ControlMenuSwitchesLightsResetsAndPrimes()
		{
			Form page = Ui(c => Show(c, "Sample Manager 1"));
			ToolStripMenuItem item = null;
			Until(() => (item = Ui(c => MenuItem(page, "Control", "Turn lights off") ?? MenuItem(page, "Control", "Turn lights on"))) != null);
			// The item turns the lights to the other state than the page's last poll showed.
			Thread.Sleep(3000);
			bool lights = Status("IsChamberLightOn") == "true";
			Ui(delegate(ConsoleParentForm c) { item.PerformClick(); return 0; });
			Until(() => Status("IsChamberLightOn") == (lights ? "false" : "true"));

			Ui(delegate(ConsoleParentForm c) { MenuItem(page, "Control", "Reset sample manager").PerformClick(); return 0; });
			Until(() => Status("Function") == AcquityResources.GetICSEnumeration("SampleManager", "tFunction", "Fid_Reset_1005"));
			Until(() => Status("Function") != AcquityResources.GetICSEnumeration("SampleManager", "tFunction", "Fid_Reset_1005"));

			Ui(delegate(ConsoleParentForm c)
			{
				Answer(f => { });
				c.BeginInvoke(new MethodInvoker(MenuItem(page, "Control", "Prime syringes...").PerformClick));
				return 0;
			});
			Until(() => Status("Function") == AcquityResources.GetICSEnumeration("SampleManager", "tFunction", "Fid_Prime_1002"));
		}

		[Fact]
		public void InstrumentImageXmlToTextAndStopPump()
		{
			SMFormManager fm = Ui(c => (SMFormManager)Globals.GetFormManager(Rotary));
			LED.Mode led = new ConsoleStatusLED().StringToMode(Status("LedState"));
			Until(() => Ui(delegate(ConsoleParentForm c)
			{
				fm.UpdateSystemGui();
				return ((ConsoleStatusLED)fm.Image.Controls[0]).Mode == LED.Mode.On && ((ConsoleStatusLED)fm.Image.Controls[1]).Mode == led;
			}));

			string text;
			Assert.True(fm.XmlToText("<AirSensorVolumeResults><Pass>true</Pass><AirSensorVolMicroL>3.1</AirSensorVolMicroL></AirSensorVolumeResults>", out text));
			Assert.Contains("3.1", text);
			Assert.False(fm.XmlToText("<Unknown/>", out text));

			Assert.True(SMGlobals.StopPump());
			Assert.True(((IInstrumentBase2)server.Value.RemoteSystem.Pump(0)).IsIdle);
		}
	}
}
