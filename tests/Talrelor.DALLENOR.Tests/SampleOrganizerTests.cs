/*
 * Drives the sample organizer plug-in through the console's main window, which is created once and
 * kept in a static field for all tests in the class. Pages are opened by selecting navigator
 * nodes, and menus and toolbar buttons are clicked through WinForms calls. Modal dialogs are
 * answered from a timer set up by Answer while the click that opened them blocks. Results are
 * checked against the module's status and configuration XML, read through the remote interface,
 * and against fields of the forms read by reflection. Every wait goes through Until, which pumps
 * messages and reports the module's state on timeout.
 */
using System;
using System.IO;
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
	// Part 004: the sample organizer plug-in, loaded by the console start (its parent
	// form, built from the components file against the instrument server stand-in) and driven
	// through its screens as a user would.
	public class SampleOrganizerTests
	{
		const string Sm = "ACQ-SM#1";
		/// <summary>
		/// Shared by all tests and created lazily by Console.
		/// </summary>
		static ConsoleParentForm console;

		/// <summary>The console start's main window, shown once on this thread.</summary>
		static ConsoleParentForm Console()
		{
			if (console == null)
			{
				// Connects to the instrument server before the form that is built against it.
				TestServer.Connect();
				console = new ConsoleParentForm(null);
				console.Show();
			}
			return console;
		}

		/// <summary>
		/// Runs what is posted on the window's thread, as the program's message loop does: clicks run with it,
		/// so the scan watcher reports its end there. (Mono's WindowsFormsSynchronizationContext, which each
		/// new control installs, posts to the thread that made the first one: maybe the console tests'
		/// window thread, ended by now.)
		/// </summary>
		class WindowContext : SynchronizationContext
		{
			readonly Control window;

			public WindowContext(Control window)
			{
				this.window = window;
			}

			public override void Post(SendOrPostCallback d, object state)
			{
				// BeginInvoke queues the callback on the window's thread without waiting, as Post
				// requires; Send waits for it through Invoke.
				window.BeginInvoke(d, state);
			}

			public override void Send(SendOrPostCallback d, object state)
			{
				window.Invoke(d, state);
			}
		}

		static IRemoteSM Remote()
		{
			return (IRemoteSM)Globals.Remote.GetRemoteInterface(Sm);
		}

		static string Status(string element)
		{
			XmlDocument doc = new XmlDocument();
			// Parses the status XML again on each call, so no poll sees old values.
			doc.LoadXml(Remote().AutosamplerStatusXml);
			return doc.DocumentElement[element].InnerText;
		}

		static T Get<T>(object o, string name)
		{
			// Reads an instance field by name, public or not. A name that is not found gives a
			// null FieldInfo and throws, and a wrong T fails the cast.
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>
		/// The compiler fills line with the caller's line number, so a failed wait names where it
		/// was.
		/// </summary>
		static void Until(Func<bool> done, [CallerLineNumber] int line = 0)
		{
			DateTime end = DateTime.Now.AddSeconds(40);
			// The deadline only ends the loop; the condition is then evaluated once more for the
			// assert, so a condition with side effects runs one extra time.
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			// The failure message adds the module's state and function text, read after the
			// timeout.
			Assert.True(done(), "line " + line + ", module " + Status("State") + " " + Status("FunctionTextID"));
		}

		/// <summary>Shows the page of a navigator node under the organizer's node, as a click does.</summary>
		static T Open<T>(string path) where T : Form
		{
			ConsoleParentForm p = Console();
			TreeNodeCollection level;
			// The node path is the system description, a bar, then the path below it; selecting
			// the node is what opens the page.
			p.NavigatorTree.SelectedNode = Globals.FindNode(p.NavigatorTree.Nodes, p.SystemDesciption + "|" + path, out level);
			T form = null;
			// Waits for a visible MDI child of the requested type and keeps the first one found.
			Until(() => (form = Array.Find(console.MdiChildren, f => f is T && f.Visible) as T) != null);
			return form;
		}

		static void Click(Control c)
		{
			// Calls the protected OnClick, so the control's Click handlers run without mouse
			// input; this also works for labels and picture boxes.
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// Opens a menu of the window's menu bar, as the user does, and clicks one of its items once
		/// the menu shows it enabled (the organizer disables some while the module is busy).
		/// </summary>
		static void Menu(Form f, string menu, string item)
		{
			// clicked prevents a second click when the item shows enabled on a later pass or in
			// another menu strip.
			bool clicked = false;
			Until(delegate
			{
				foreach (Control c in f.Controls)
					if (c is MenuStrip)
						foreach (ToolStripItem m in ((MenuStrip)c).Items)
							if (m.Text == menu && !clicked)
							{
								ToolStripMenuItem top = (ToolStripMenuItem)m;
								// The drop-down is opened before its items are checked, as the
								// user opens it, and it is hidden again on each pass.
								top.ShowDropDown();
								foreach (ToolStripItem i in top.DropDownItems)
									if (i.Text == item && i.Enabled && i.Available)
									{
										clicked = true;
										// Sets this thread's context to post to the form before
										// the click, so work the click continues asynchronously
										// returns to this window's thread.
										SynchronizationContext.SetSynchronizationContext(new WindowContext(f));
										i.PerformClick();
									}
								top.HideDropDown();
							}
				return clicked;
			});
		}

		static void ToolButton(Form f, ConsoleToolBar.ToolButton button)
		{
			// Finds the toolbar button by its Tag, waits until it is enabled, and clicks it with
			// the same context as Menu.
			foreach (Control c in Get<ConsoleToolBar>(f, "toolbar").Controls)
				if (c.Tag is ConsoleToolBar.ToolButton && (ConsoleToolBar.ToolButton)c.Tag == button)
				{
					Until(() => c.Enabled);
					SynchronizationContext.SetSynchronizationContext(new WindowContext(f));
					((Button)c).PerformClick();
				}
		}

		/// <summary>Acts on the modal windows the code opens, in turn, as the user would.</summary>
		static IDisposable Answer(params Action<Form>[] answers)
		{
			// Handles at most one modal form per tick, in OpenForms order, and skips the form
			// answered last while it is still closing; answers are used in the order given.
			// Returning the timer lets a using block dispose it once the call that opened the
			// dialogs returns.
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
			int next = 0;
			Form last = null;
			t.Interval = 300;
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.Modal && f != last && next < answers.Length)
					{
						answers[next++](last = f);
						return;
					}
			};
			t.Start();
			return t;
		}

		static Action<Form> Reply(DialogResult r)
		{
			// Setting DialogResult on a modal form closes it with that result.
			return f => f.DialogResult = r;
		}

		static Action<Form> Choose(int option)
		{
			return f => { ((RadioParameterForm)f).Setting = option; f.DialogResult = DialogResult.OK; };
		}

		[Fact]
		public void ConsoleLoadsTheOrganizerFormManagerUnderItsSampleManager()
		{
			ConsoleParentForm p = Console();
			// The form manager is registered under the organizer's name plus its sample manager's
			// system name. The second system has no manager, and the bare name gives the manager
			// type itself.
			Assert.Equal(Sm, ((IFormManager)Globals.GetFormManager("ACQ-SAMPLEORGANIZER@" + Sm)).InstrumentId);
			Assert.Null(Globals.GetFormManager("ACQ-SAMPLEORGANIZER@ACQ-SM#2"));
			Assert.IsType<SampleOrganizerFormManager>(Globals.GetFormManager("ACQ-SAMPLEORGANIZER"));
			TreeNodeCollection level;
			TreeNode node = Globals.FindNode(p.NavigatorTree.Nodes, p.SystemDesciption + "|Sample Organizer 1|Interactive Display", out level);
			Assert.NotNull(node);
			Assert.IsType<SampleOrganizerTopForm>(Open<SampleOrganizerTopForm>("Sample Organizer 1"));
			// The organizer hands out no picture or control panel: the System page has no box for it.
			foreach (Control box in Get<TabControl>(Get<SystemForm>(p, "systemForm"), "tabs").TabPages["System"].Controls[0].Controls)
				Assert.DoesNotContain("Sample Organizer", box.Text);
		}

		[Fact]
		public void StatusScreenShowsShelvesPlatesAndTemperaturesLive()
		{
			SampleOrganizerTopForm top = Open<SampleOrganizerTopForm>("Sample Organizer 1");
			ConsoleLabel[] shelves = Get<ConsoleLabel[]>(top, "shelves");
			// Waits until the live poll has filled two shelf labels with their plate types.
			Until(() => shelves[2].Text == "ANSI-96well 2mL" && shelves[4].Text == "ANSI-48vial 2mL holder");
			Assert.Equal("3", Get<ConsoleLabel[]>(top, "positions")[2].Text);
			Assert.Equal(LED.Mode.Solid, Get<ConsoleStatusLED>(top, "powerLed").Mode);
			// A set point of 15 shows as 15.0, and 0 shows as Off.
			Remote().SetSampleOrganizerTemperature(15f);
			Until(() => Get<ConsoleLabel>(top, "elevTempSetBox").Text == "15.0");
			Remote().SetSampleOrganizerTemperature(0f);
			Until(() => Get<ConsoleLabel>(top, "elevTempSetBox").Text == "Off");
		}

		[Fact]
		public void TemperatureSetPointIsSentFromTheStatusScreen()
		{
			SampleOrganizerTopForm top = Open<SampleOrganizerTopForm>("Sample Organizer 1");
			// The answer is armed before the click, because clicking the set-point label opens the
			// parameter box modally.
			using (Answer(f => { ((ParameterForm)f).Setting = "20"; f.DialogResult = DialogResult.OK; }))
				Click(Get<ConsoleLabel>(top, "elevTempSetBox"));
			// The module reports the set point with one decimal.
			Until(() => Status("SampleTempSetPointDegC") == "20.0");
		}

		[Fact]
		public void ScanAndScanAndStoreLayoutAreWatchedToTheEnd()
		{
			SampleOrganizerTopForm top = Open<SampleOrganizerTopForm>("Sample Organizer 1");
			bool seen = false;
			// The module takes no scan while it is busy (e.g. still homing after a reset).
			Until(() => !Get<bool>(top, "isBusy") && Status("State") == "Idle");
			ToolButton(top, ConsoleToolBar.ToolButton.Scan);
			// seen stays true once scanning has been observed, so the wait ends only after the
			// scan has started and the scanThread field is false, even if scanning ended between
			// polls.
			Until(() => (seen |= Get<bool>(top, "isScanning")) && !Get<bool>(top, "scanThread"));
			Assert.True(seen);
			seen = false;
			Until(() => Status("State") == "Idle");
			Menu(top, "Configure", "Scan and Store Shelf Layout");
			Until(() => (seen |= Get<bool>(top, "isConfiguring")) && !Get<bool>(top, "scanThread"));
			// Storing the layout updates the shelf labels; the label at index 7 shows the stored
			// plate type.
			Assert.Equal("ANSI-96well 350uL", Get<ConsoleLabel[]>(top, "shelves")[7].Text);
		}

		[Fact]
		public void MaintenanceAndTroubleshootingMenus()
		{
			SampleOrganizerTopForm top = Open<SampleOrganizerTopForm>("Sample Organizer 1");
			Until(() => !Get<bool>(top, "isBusy"));
			// Types a serial number into the module information dialog; the wait checks that it
			// reached the module's configuration.
			using (Answer(f => { Get<TextBox>(f, "serial").Text = "F09SOR999Z"; f.DialogResult = DialogResult.OK; }))
				Menu(top, "Configure", "View Module Information...");
			Until(() => Remote().AutosamplerConfig.Contains("<ElevatorSerialNumber>F09SOR999Z<"));
			using (Answer(Reply(DialogResult.Yes)))
				Menu(top, "Maintain", "Disable Motors");
			// Disabling the motors needs a Yes, and the reset that follows turns them on again.
			Until(() => Status("MotorsDisabled") == "true");
			Menu(top, "Control", "Reset Sample Organizer");
			Until(() => Status("MotorsDisabled") == "false" && !Get<bool>(top, "isSMMotorCurrentDisabled") && Status("State") == "Idle");
			using (Answer(f => { Get<TextBox>(f, "entry").Text = "Organizer checked"; f.DialogResult = DialogResult.OK; }))
				Menu(top, "Maintain", "Create Log Entry...");
			// The log entry must appear in the log file of the remote system's context.
			Assert.Contains("Organizer checked", File.ReadAllText(LogWriter.LogFile(Globals.Remote.RemoteSystem.GetContext())));
			using (Answer(Reply(DialogResult.OK)))
				Menu(top, "Troubleshoot", "Plate Sensor");
			Until(() => Status("PlateSensorOn") == "true");
			using (Answer(Reply(DialogResult.OK)))
				Menu(top, "Troubleshoot", "Plate Transfer Test");
			Until(() => Status("FunctionTextID") == "Transferring plate");
			Until(() => Status("FunctionTextID") == "");
			// Reset NVRAM is used with service mode on. The flag is set around the menu call, and
			// two dialogs, a Yes and then an OK, are answered.
			Globals.isServiceMode = true;
			using (Answer(Reply(DialogResult.Yes), Reply(DialogResult.OK)))
				Menu(top, "Troubleshoot", "Reset NVRAM...");
			Globals.isServiceMode = false;
			// The reset clears the shelf count to 0, and ConfigureSampleOrganizer restores the 21
			// shelves for later tests.
			Until(() => Remote().PlateConfig.Contains("<ShelfCount>0<"));
			Remote().ConfigureSampleOrganizer();
			Until(() => Remote().PlateConfig.Contains("<ShelfCount>21<"));
		}

		[Fact]
		public void InteractiveDisplayMovesPlatesAxesLatchAndValve()
		{
			SOSchematicForm s = Open<SOSchematicForm>("Sample Organizer 1|Interactive Display");
			// Waits until the display has finished initializing and the sample manager holds no
			// plate.
			Until(() => !Get<bool>(s, "isInitializing") && Status("ElevPlateNumInAS1") == "0");
			ToolButton(s, ConsoleToolBar.ToolButton.Exclusive);
			// Waits until the exclusive button has been handled and the shelf label at index 1 can
			// be clicked.
			Until(() => !s.Exclusive && Get<bool[]>(s, "shelfClickEnable")[1]);
			ConsoleLabel shelf3 = Get<ConsoleLabel[]>(s, "labels")[1];
			using (Answer(Reply(DialogResult.Yes)))
				Click(shelf3);
			// The display takes the plate in the sample manager from its next poll.
			Until(() => Get<int>(s, "shuttlePlate") == 3 && Get<bool[]>(s, "shelfClickEnable")[1]);
			// Clicking the same shelf again and answering Yes moves the plate back out, leaving
			// the sample manager empty.
			using (Answer(Reply(DialogResult.Yes)))
				Click(shelf3);
			Until(() => Status("ElevPlateNumInAS1") == "0");
			// Choose picks a radio option by index, and each wait reads the sensor that shows
			// where the axis went.
			using (Answer(Choose(1)))
				Click(Get<ConsoleLabel>(s, "ShuttleX"));
			Until(() => Status("LoATSAwaySensor") == "true");
			using (Answer(Choose(1)))
				Click(Get<ConsoleLabel>(s, "ShuttleY"));
			Until(() => Status("ETSAwaySensor") == "true");
			using (Answer(Choose(0)))
				Click(Get<ConsoleLabel>(s, "ShuttleY"));
			Until(() => Status("ETSHomeSensor") == "true");
			// Z has its own dialog with a destination, here Bottom.
			using (Answer(f => { ((SOZForm)f).Setting = SOZForm.Destination.Bottom; f.DialogResult = DialogResult.OK; }))
				Click(Get<ConsoleLabel>(s, "Z"));
			Until(() => Status("ElevAwaySensor") == "true");
			using (Answer(Choose(1)))
				Click(Get<ConsoleLabel>(s, "PlateLatch"));
			Until(() => Status("UpATSAwaySensor") == "true");
			// Open: the valve vents the pressure and the display reads it open; then closed again.
			ConsoleLabel valve = Get<ConsoleLabel>(s, "dumpValve");
			using (Answer(Choose(0)))
				Click(valve);
			Until(() => Status("DumpValveActivated") == "false" && Status("PneumaticPressurePsi").StartsWith("0") && valve.Text == "Open");
			using (Answer(Choose(1)))
				Click(valve);
			Until(() => Status("DumpValveActivated") == "true" && valve.Text == "Closed");
			// Clicking the LED panel detail opens a popup, and the wait lasts until
			// TestConsole.Popup reports the +24V line.
			Click(Get<PictureBox>(s, "ledPanelDetail"));
			Until(() => TestConsole.Popup("+24V: 24.1 V"));
			// Initializing runs a reset, matched by the function name taken from the resources.
			ToolButton(s, ConsoleToolBar.ToolButton.InitializeSampleOrganizer);
			Until(() => Status("Function") == AcquityResources.GetICSEnumeration("SampleManager", "tFunction", "Fid_Reset_1005"));
			Until(() => Status("State") == "Idle");
			// Pressing Exclusive again asks for confirmation, which is answered OK, and the remote
			// system then leaves exclusive mode.
			using (Answer(Reply(DialogResult.OK)))
				ToolButton(s, ConsoleToolBar.ToolButton.Exclusive);
			Until(() => !Globals.Remote.RemoteSystem.IsExclusive);
		}
	}
}
