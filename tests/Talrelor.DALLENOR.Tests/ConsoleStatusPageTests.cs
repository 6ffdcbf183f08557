/*
 * Tests of the console's navigator and of the first sample manager's status page, comparing what
 * the page shows with the instrument's status. The status is read over a separate connection to
 * the server, created once and shared by all tests, rather than through the console's cached view,
 * so the page and the instrument are checked against each other. Each test opens the page with
 * Show and reads controls through Ui. Commands are either clicked directly on the console's thread
 * or, when they open a modal window, posted and answered with Answer.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.ConsoleStart;
using Talrelor.DALLENOR.Remote;
using Xunit;
using static Talrelor.DALLENOR.Tests.TestConsole;

namespace Talrelor.DALLENOR.Tests
{
	// Parts 007+008: the console start with the sample manager status page,
	// against the instrument server stand-in. The console runs on a thread of its own, as a
	// program does; the tests act on it through that thread.
	[Collection("Console")]
	public class ConsoleStatusPageTests
	{
		const string Rotary = "ACQ-SM#1";
		/// <summary>
		/// Lazy makes TestServer.Connect run only on first use, once for the whole class; by
		/// default Lazy is thread-safe, so concurrent first uses still connect only once.
		/// </summary>
		static readonly Lazy<IRemote> server = new Lazy<IRemote>(TestServer.Connect);

		/// <summary>An element of the sample manager's status, read from the server directly.</summary>
		static string Status(string element)
		{
			XmlDocument doc = new XmlDocument();
			// StatusXml of the plain remote interface is used here, unlike the
			// AutosamplerStatusXml the menu tests read.
			doc.LoadXml(server.Value.GetRemoteInterface(Rotary).StatusXml);
			return doc.DocumentElement[element].InnerText;
		}

		static Control Find(Form f, string name)
		{
			// Controls.Find with true searches all descendants by Name, and the first match is
			// used.
			return f.Controls.Find(name, true)[0];
		}

		/// <summary>A command of the page's menu bar.</summary>
		static ToolStripMenuItem MenuItem(Form page, string menu, string command)
		{
			// Only two levels are searched, the top menu and its direct items; null is returned
			// when nothing matches, so a caller can try another text with ??.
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
			// Counts the form managers that are SMFormManager; there is one for each of the two
			// sample managers.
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
			Assert.NotNull(Show<SampleManagerTopForm>("Sample Manager 1", Rotary));
			Assert.EndsWith("[Sample Manager 1]", Ui(c => c.Text));
		}

		[Fact]
		public void StatusPageShowsLiveStatus()
		{
			Form page = Show<SampleManagerTopForm>("Sample Manager 1", Rotary);
			// The page shows the ambient temperature with one decimal in the current culture; for
			// example, a status of "21.53" must appear as "21.5".
			Until(() => Ui(c => Find(page, "ambientTempBox").Text) == float.Parse(Status("AmbientTemperatureDegC"), CultureInfo.InvariantCulture).ToString("F1")
				&& Ui(c => ((ConsoleStatusLED)Find(page, "powerLed")).Mode) == LED.Mode.On
				&& Ui(c => ((ConsoleStatusLED)Find(page, "statusLed")).Mode) == new ConsoleStatusLED().StringToMode(Status("LedState"))
				&& Ui(c => Find(page, "injectorValve").Text) == Status("InjectionValveState"));
			Assert.Equal("psi", Ui(c => Find(page, "pressureUnits").Text));
		}

		[Fact]
		public void SampleTemperatureIsSetFromStatusPage()
		{
			Form page = Show<SampleManagerTopForm>("Sample Manager 1", Rotary);
			Ui(delegate(ConsoleParentForm c)
			{
				// OnClick is protected, so it is called through reflection and posted, because the
				// set-point dialog is modal.
				MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
				c.BeginInvoke(new MethodInvoker(delegate { click.Invoke(Find(page, "sampleBox"), new object[] { EventArgs.Empty }); }));
				return 0;
			});
			Answer(f => { ((ParameterForm)f).Setting = "12"; ((IButtonControl)f.AcceptButton).PerformClick(); });
			// StartsWith allows for decimals the status may add to the set point, such as "12.0".
			Until(() => Status("SampleTempSetPointDegC").StartsWith("12"));

			// The page shown again after another one keeps showing the instrument's set point.
			Show<SMSchematicFormRTheta>("Sample Manager 1|R-Theta Schematic", Rotary);
			((IRemoteSM)server.Value.GetRemoteInterface(Rotary)).SetSampleTemp(true, 14);
			Show<SampleManagerTopForm>("Sample Manager 1", Rotary);
			Until(() => Ui(c => Find(page, "sampleBox").Text).StartsWith("14"));
		}

		[Fact]
		public void ControlMenuSwitchesLightsResetsAndPrimes()
		{
			Form page = Show<SampleManagerTopForm>("Sample Manager 1", Rotary);
			ToolStripMenuItem item = null;
			// The item's text depends on the lights' last polled state, so whichever of the two
			// texts exists is taken.
			Until(() => (item = Ui(c => MenuItem(page, "Control", "Turn lights off") ?? MenuItem(page, "Control", "Turn lights on"))) != null);
			// The item turns the lights to the other state than the page's last poll showed.
			Thread.Sleep(3000);
			bool lights = Status("IsChamberLightOn") == "true";
			Ui(delegate(ConsoleParentForm c) { item.PerformClick(); return 0; });
			Until(() => Status("IsChamberLightOn") == (lights ? "false" : "true"));

			Ui(delegate(ConsoleParentForm c) { MenuItem(page, "Control", "Reset sample manager").PerformClick(); return 0; });
			// The first wait sees the reset start, and the second waits for it to end before
			// priming.
			Until(() => Status("Function") == AcquityResources.GetICSEnumeration("SampleManager", "tFunction", "Fid_Reset_1005"));
			Until(() => Status("Function") != AcquityResources.GetICSEnumeration("SampleManager", "tFunction", "Fid_Reset_1005"));

			Ui(delegate(ConsoleParentForm c)
			{
				// Prime opens a modal dialog, so the click is posted and the dialog accepted
				// through its AcceptButton.
				c.BeginInvoke(new MethodInvoker(MenuItem(page, "Control", "Prime syringes...").PerformClick));
				return 0;
			});
			Answer(f => ((IButtonControl)f.AcceptButton).PerformClick());
			Until(() => Status("Function") == AcquityResources.GetICSEnumeration("SampleManager", "tFunction", "Fid_Prime_1002"));
		}

		[Fact]
		public void InstrumentImageXmlToTextAndStopPump()
		{
			SMFormManager fm = Ui(c => (SMFormManager)Globals.GetFormManager(Rotary));
			LED.Mode led = new ConsoleStatusLED().StringToMode(Status("LedState"));
			Until(() => Ui(delegate(ConsoleParentForm c)
			{
				// UpdateSystemGui is called on each poll to refresh the image; its first LED shows
				// power and its second the instrument's status.
				fm.UpdateSystemGui();
				return ((ConsoleStatusLED)fm.Image.Controls[0]).Mode == LED.Mode.On && ((ConsoleStatusLED)fm.Image.Controls[1]).Mode == led;
			}));

			string text;
			// XmlToText returns true and fills text for a result type it knows, and false for an
			// unknown root element.
			Assert.True(fm.XmlToText("<AirSensorVolumeResults><Pass>true</Pass><AirSensorVolMicroL>3.1</AirSensorVolMicroL></AirSensorVolumeResults>", out text));
			Assert.Contains("3.1", text);
			Assert.False(fm.XmlToText("<Unknown/>", out text));

			Assert.True(SMGlobals.StopPump());
			// Once StopPump has returned true, the first pump must report idle on the server.
			Assert.True(((IInstrumentBase2)server.Value.RemoteSystem.Pump(0)).IsIdle);
		}
	}
}
