/*
 * Drives the instrument's front panel end to end. Each test builds a FrontPanelForm around an
 * SMInterface that points at the fixture's web service, presses keypad keys through the panel, and
 * checks the result on screen and in the web service's status XML or the instrument's diagnostic
 * counters. All waiting is done by polling: Until pumps the message loop until a condition holds.
 * Modal drives wizards and message boxes that block inside a key press, acting on them from a
 * WinForms timer. Each test gets its own copy of the settings file, deleted on dispose, while the
 * instrument behind the web service is shared, so tests that switch the heaters on switch them off
 * again.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using PageSwapper;
using Talrelor.DALLENOR.CompactUtilities;
using Talrelor.DALLENOR.Remote;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
    // Part 006: the front panel as its start shows it (FrontPanelForm around SMInterface), keyed as
    // its keypad is, against the web service and the instrument server stand-in.
    public class FrontPanelTests : IClassFixture<WebServiceFixture>, IDisposable
    {
        /// <summary>
        /// System name used both as the web service's systemname argument and for the remote
        /// interface lookup in Counter.
        /// </summary>
        private const string SM = "ACQ-SM#1";
        private readonly WebServiceFixture web;
        /// <summary>
        /// A unique temp path for each test instance, so the startup pages can save into it without
        /// touching the shipped FrontPanel.xml or another test's copy.
        /// </summary>
        private readonly string settingsFile = Path.Combine(Path.GetTempPath(), "talrelor-frontpanel-" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly SMSystemControl tile;
        private readonly SMInterface sm;
        private readonly FrontPanelForm panel;

        /// <summary>
        /// Sets the static page identity first, before any page is built from it. It then loads the
        /// private settings copy and shows the panel with one system tile and a factory for the
        /// three startup wizard pages.
        /// </summary>
        public FrontPanelTests(WebServiceFixture web)
        {
            this.web = web;
            InstrumentPageInterface.TheSystemName = SM;
            InstrumentPageInterface.TheInstrumentType = "ACQ-SM";
            InstrumentPageInterface.TheDisplayShortName = "SM";
            File.Copy(Path.Combine(TestServer.Bin, "Settings", "FrontPanel.xml"), settingsFile);
            XmlDocument settings = new XmlDocument();
            settings.Load(settingsFile);
            sm = new SMInterface(web.Url);
            tile = new SMSystemControl();
            panel = new FrontPanelForm(sm, new AAutoSamplerComponent[] { tile },
                () => new WizardPageControl[] { new SMSysStartupEqu(), new SMSysStartupPrime(), new SMSysStartupCharVol() }, settings, settingsFile);
            panel.Show();
            // The panel is only used once the instrument is idle and the main page has shown a
            // first sample temperature, so no test presses keys into a half-filled page.
            Until(() => Status("State") == "Idle" && Text(panel, "crl_SampleTempStatus") != "");
        }

        public void Dispose()
        {
            panel.Close();
            panel.Dispose();
            File.Delete(settingsFile);
        }

        private static XmlElement Xml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        private string Status(string element)
        {
            // Reads one child element of freshly fetched status XML on each call; a missing
            // element indexes to null and throws on InnerText.
            return Xml(web.Call("GetStatusXml", "systemname", SM))[element].InnerText;
        }

        /// <summary>A service counter of the instrument ("name: value" in its diagnostic data).</summary>
        private static int Counter(string name)
        {
            string data;
            ((IRemoteSM)TestServer.Connect().GetRemoteInterface(SM)).GetDiagnosticData(out data);
            // Takes the first line that starts with the name plus a colon and a space, and parses
            // what follows. For "Strong fill: 7" the name has 11 characters, so Substring(13)
            // gives "7". It throws if no line matches.
            return int.Parse(data.Split('\n').First(l => l.StartsWith(name + ": ")).Substring(name.Length + 2).Trim());
        }

        /// <summary>Lets the window run until the condition holds, at most 60 s.</summary>
        private static void Until(Func<bool> done)
        {
            // The deadline is checked only after a failed check, so a condition that is already
            // true returns at once. DoEvents lets the panel handle pending messages between
            // checks, since every check runs on the window's own thread.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        private void Press(params Keys[] keys)
        {
            foreach (Keys k in keys)
            {
                // Pumping after each key lets whatever the key opens or closes be processed before
                // the next key arrives.
                panel.PressKey(k);
                Application.DoEvents();
            }
        }

        private static string Text(Control root, string name)
        {
            // Searches child controls recursively by name and uses the first match; an absent name
            // throws instead of giving empty text.
            return root.Controls.Find(name, true)[0].Text;
        }

        private Control Find(string name)
        {
            // Looks only inside the page the panel shows now, so it follows page switches such as
            // the move to the system tile.
            return panel.CurrentPage.Controls.Find(name, true)[0];
        }

        private static WizardPageControl Page(Form f)
        {
            WizardBaseForm w = f as WizardBaseForm;
            // Null when the form is not a wizard or has no current page yet, so a step can test
            // the page type before the wizard starts.
            return w == null || w.Pages.CurrentPageIndex < 0 ? null : w.Pages[w.Pages.CurrentPageIndex];
        }

        private static bool Next(Form f)
        {
            ((WizardBaseForm)f).Next();
            // Returns true so a step can end in && Next(f) and count as done only once its earlier
            // checks pass.
            return true;
        }

        private static bool Keypad(WizardPageControl page, params Keys[] keys)
        {
            foreach (Keys k in keys)
                page.ProcessKeypad(k);
            // Sends the keys straight to the page instead of through the panel, and returns true
            // for chaining like Next.
            return true;
        }

        /// <summary>
        /// Presses the keys that open a modal window and, while it is open, runs each step on it
        /// once the step returns true; the window is closed after 60 s.
        /// </summary>
        private void Modal(Keys[] keys, params Func<Form, bool>[] steps)
        {
            // Press blocks while the modal window runs its own message loop, so the steps can only
            // run from a timer started beforehand. Each tick looks at the top form and retries the
            // current step until it returns true, then moves on to the next step. Ticks that find
            // the panel on top do nothing.
            int done = 0;
            DateTime end = DateTime.Now.AddSeconds(60);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    // The last entry of OpenForms is taken as the window now on top.
                    Form top = Application.OpenForms[Application.OpenForms.Count - 1];
                    if (top != panel && DateTime.Now > end)
                        top.Close();
                    else if (top != panel && done < steps.Length && steps[done](top))
                        done++;
                };
                timer.Start();
                Press(keys);
            }
            // Every step must have passed before the modal window closed; a window closed at the
            // deadline fails here.
            Assert.Equal(steps.Length, done);
        }

        [Fact]
        public void StartsOnTheMainPageWithTheMenuTreeAndStatus()
        {
            Assert.Same(sm.PageControlInstance, panel.CurrentPage);
            Assert.Equal(new[] { "Parameter Entry", "Prime Syringes", "Wash Needle", "Maintenance", "Reset Instrument", "System Status", "System Startup" }, sm.MainMenuItem.MenuItems.Select(i => i.Text));
            // F1 opens the main menu and three Downs land on Maintenance, the fourth item, whose
            // submenu is then checked.
            Press(Keys.F1, Keys.Down, Keys.Down, Keys.Down, Keys.Enter);
            Assert.Equal(new[] { "Characterize >", "Replace >", "Calibrate Z", "Park Injection Valve" }, panel.OpenedMenu.Items.Cast<string>());
            // The first Escape closes the submenu and the second closes the main menu.
            Press(Keys.Escape, Keys.Escape);
            Assert.Null(panel.OpenedMenu);
            Until(() => Text(panel, "crl_SampleTempStatus") == Status("SampleTemperatureDegC"));
            Assert.Equal(LEDState.LEDGreen, ((LEDStatusControl)Find("lsc_Running")).CurrentLEDState);
            // 102 is the sample row's position below the column rows; once they are hidden it
            // moves up to 56.
            Assert.Equal(102, Find("cl_SampeTempName").Top);
            // The XY sample manager has no column heater: the sample row takes the column's place.
            InstrumentPageInterface.TheSystemName = "ACQ-SM#2";
            // The try restores the static name even if the wait times out, because every later
            // page reads it.
            try
            {
                Until(() => Find("cl_SampeTempName").Top == 56);
                Assert.False(Find("cwl_ColumnTempSetPoint").Visible);
            }
            finally
            {
                InstrumentPageInterface.TheSystemName = SM;
            }
            // Waits for the layout to move back, so the next test starts with the column rows
            // shown.
            Until(() => Find("cl_SampeTempName").Top == 102);
        }

        [Fact]
        public void ParameterEntrySetsTheTemperatures()
        {
            UpdatingPageControl main = sm.PageControlInstance;
            // Enter on the first item, Parameter Entry, puts the main page into editing.
            Press(Keys.F1, Keys.Enter);
            Assert.True(main.Editing);
            // 95 is above the heater's range (20-90) and is refused; 0 would be Off.
            Press(Keys.D9, Keys.D5, Keys.Enter, Keys.D3, Keys.D5, Keys.Enter, Keys.Down, Keys.D1, Keys.D2, Keys.Decimal, Keys.D5, Keys.Enter);
            // Only 35 reached the column set point, and setting it also turned the column heater
            // on.
            Until(() => Status("ColumnTempState") == "On" && Status("ColumnTempSetPointDegC") == "35.0" && Status("SampleTempSetPointDegC") == "12.5");
            // F4 leaves editing, and the main page's labels are then awaited until they show the
            // new set points.
            Press(Keys.F4);
            Assert.False(main.Editing);
            Until(() => Text(main, "cwl_ColumnTempSetPoint") == "35.0" && Text(main, "cwl_SampleTempSetPoint") == "12.5");
            // Entering 0 in both fields turns both heaters off, so the shared instrument is left
            // as the other tests expect.
            Press(Keys.F1, Keys.Enter, Keys.D0, Keys.Enter, Keys.Down, Keys.D0, Keys.Enter, Keys.F4);
            Until(() => Status("ColumnTempState") == "Off" && Status("SampleTempState") == "Off");
        }

        [Fact]
        public void PrimesTheSyringesAndWashesTheNeedle()
        {
            int strong = Counter("Strong fill");
            // One Down selects Prime Syringes, whose cycle count starts at 1.
            Press(Keys.F1, Keys.Down, Keys.Enter);
            Assert.Equal("1", Text(panel.CurrentPage, "cwl_Cycles"));
            // Sample and wash syringes, 2 primes, Start.
            Press(Keys.Down, Keys.Enter, Keys.Down, Keys.D2, Keys.F1);
            Assert.Same(sm.PageControlInstance, panel.CurrentPage);
            // Waits first for the prime to start and then for idle, so the idle state seen is the
            // one after the prime and not the one before it.
            Until(() => Status("Function") == "Prime");
            Until(() => Status("State") == "Idle");
            // Two primes add two strong fills, comparing the diagnostic counter read before and
            // after.
            Assert.Equal(strong + 2, Counter("Strong fill"));
            int wash = Counter("Wash solvent");
            // The keypad's keys go to the page shown after Start took the prime page away.
            Assert.True(panel.CurrentPage.ContainsFocus);
            // Two Downs select Wash Needle.
            Press(Keys.F1, Keys.Down, Keys.Down, Keys.Enter);
            Assert.Equal("200.0", Text(panel.CurrentPage, "cwl_WeakWash"));
            // 50 replaces the shown 200.0 and F1 starts one wash, which adds one to the wash
            // solvent counter.
            Press(Keys.D5, Keys.D0, Keys.F1);
            Until(() => Status("Function") == "Wash needle");
            Until(() => Status("State") == "Idle");
            Assert.Equal(wash + 1, Counter("Wash solvent"));
        }

        [Fact]
        public void CharacterizesTheNeedleSeal()
        {
            string passed = null, constant = null;
            // Keys go Maintenance, then Characterize, then its first entry. The steps pass the
            // first page, wait for the running page, and then wait for the results.
            Modal(new[] { Keys.F1, Keys.Down, Keys.Down, Keys.Down, Keys.Enter, Keys.Enter, Keys.Enter },
                Next,
                f => Page(f) is CharacterizeRunning,
                f =>
                {
                    // The results page can show before its labels are filled, so the step keeps
                    // returning false until Passed has text.
                    if (!(Page(f) is CharacterizeSealResults) || Text(f, "crl_Passed") == "")
                        return false;
                    passed = Text(f, "crl_Passed");
                    constant = Text(f, "crl_SealConstant");
                    return Next(f);
                });
            Assert.Equal("Yes", passed);
            // The shown constant must equal the web service's own seal result text exactly.
            Assert.Equal(Xml(web.Call("GetCalibrateSealResults", "systemname", SM))["SealConstant_NperMM"].InnerText, constant);
        }

        [Fact]
        public void ReplacesTheSampleSyringeAndTheNeedle()
        {
            // Keys up to the Replace submenu of Maintenance; Enter then picks the sample syringe,
            // and Down, Enter picks the needle.
            Keys[] replace = { Keys.F1, Keys.Down, Keys.Down, Keys.Down, Keys.Enter, Keys.Down, Keys.Enter };
            // Each step advances only once the instrument reports the matching function; the
            // second step runs after the replacement has turned into a reset.
            Modal(replace.Concat(new[] { Keys.Enter }).ToArray(),
                f => Status("Function") == "Replace sample syringe" && Next(f),
                f => Status("Function") == "Reset" && Next(f));
            Until(() => Status("State") == "Idle");
            string restarting = null;
            // The second step records the restart page's message. The needle wizard then ends on a
            // further page whose message begins with the advice about running samples.
            Modal(replace.Concat(new[] { Keys.Down, Keys.Enter }).ToArray(),
                f => Status("Function") == "Replace needle" && Next(f),
                f => Status("Function") == "Reset" && (restarting = Page(f).DefaultMessage) != null && Next(f),
                f => Page(f).DefaultMessage.StartsWith("Before you run samples") && Next(f));
            Until(() => Status("State") == "Idle");
            // The needle wizard's restart page has no syringe warning left from the syringe wizard.
            Assert.Equal("The sample manager is restarting. Wait until it is idle before you go on. ", restarting);
        }

        [Fact]
        public void CalibratesZWithTheKeypad()
        {
            // Fetches the Z offset again on each call and parses it with the invariant culture,
            // matching the service's decimal point.
            Func<float> offset = () => float.Parse(Xml(web.Call("GetCalibrateZResults", "systemname", SM))["ZOffset"].InnerText, CultureInfo.InvariantCulture);
            float before = offset();
            string shown = null;
            // Three steps of +0.1 mm and one of -0.1 mm; 4 moves X, not Z.
            Modal(new[] { Keys.F1, Keys.Down, Keys.Down, Keys.Down, Keys.Enter, Keys.Down, Keys.Down, Keys.Enter },
                Next,
                f => Page(f) is CalibrateNeedleXY && Keypad(Page(f), Keys.D9, Keys.D9, Keys.D9, Keys.D3, Keys.D4) && Next(f),
                f =>
                {
                    shown = Text(f, "crl_ZpOffSet");
                    return Next(f);
                });
            // Both the offset shown on the result page and the stored offset must equal the old
            // value plus 0.2 mm, to three decimal places.
            Assert.Equal(before + 0.2f, float.Parse(shown, CultureInfo.InvariantCulture), 3);
            Assert.Equal(before + 0.2f, offset(), 3);
        }

        [Fact]
        public void ParksTheInjectionValveAndResets()
        {
            // Park Injection Valve, Maintenance's fourth item, asks for confirmation; setting Yes
            // closes the box and parks the valve.
            Modal(new[] { Keys.F1, Keys.Down, Keys.Down, Keys.Down, Keys.Enter, Keys.Down, Keys.Down, Keys.Down, Keys.Enter },
                f =>
                {
                    f.DialogResult = DialogResult.Yes;
                    return true;
                });
            Until(() => Status("FunctionTextID") == "Injection valve parked");
            // The keys go to the page again once the box is closed.
            Assert.True(panel.CurrentPage.ContainsFocus);
            // Reset Instrument, the fifth main item, clears the parked state, so FunctionTextID is
            // empty again once the instrument is idle.
            Press(Keys.F1, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Enter);
            Until(() => Status("Function") == "Reset");
            Until(() => Status("State") == "Idle");
            Assert.Equal("", Status("FunctionTextID"));
        }

        [Fact]
        public void SystemTileShowsAndSetsTheTemperatures()
        {
            // System Status, the sixth main item, shows the system tile.
            Press(Keys.F1, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Enter);
            Assert.True(tile.Visible);
            // The column range is the heater's, from the instrument's configuration.
            Assert.Equal(20, ((ControllerWritableLabel)Find("cwl_ColumnTempSetPoint")).Minimum);
            Until(() => Text(tile, "crl_SampleTempStatus") == Status("SampleTemperatureDegC"));
            // 40 and 8 are typed into the tile's two set points, and F4 returns to the main page.
            Press(Keys.D4, Keys.D0, Keys.Enter, Keys.Down, Keys.D8, Keys.Enter, Keys.F4);
            Assert.Same(sm.PageControlInstance, panel.CurrentPage);
            Until(() => Status("ColumnTempSetPointDegC") == "40.0" && Status("SampleTempSetPointDegC") == "8.0");
            Assert.False(tile.TheRuntimeInfo.Enabled);
            // Turns both heaters off through the web service, since the tile has been left, so the
            // shared instrument is left with its heaters off.
            web.Call("SetColumnTemp", "systemname", SM, "setpoint", "0");
            web.Call("SetSampleTemp", "systemname", SM, "setpoint", "0");
            Until(() => Status("ColumnTempState") == "Off" && Status("SampleTempState") == "Off");
        }

        [Fact]
        public void StartupPagesEditTheStartupSettings()
        {
            // System Startup, the seventh main item, opens the three startup pages in the
            // factory's order. Each step checks its page type, types its value and moves on.
            Modal(new[] { Keys.F1, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Down, Keys.Enter },
                f => Page(f) is SMSysStartupEqu && Text(f, "cwl_ColumnTempSetPoint") == "30.0" && Keypad(Page(f), Keys.D4, Keys.D5, Keys.Enter) && Next(f),
                f => Page(f) is SMSysStartupPrime && Keypad(Page(f), Keys.Down, Keys.D6, Keys.D0, Keys.Enter) && Next(f),
                f => Page(f) is SMSysStartupCharVol && Keypad(Page(f), Keys.Enter) && Next(f));
            // After the wizard closes, the per-test settings copy on disk holds the typed values:
            // 45.0 column temperature, 60 wash time, and true for seal characterization after
            // Enter on the last page.
            XmlDocument saved = new XmlDocument();
            saved.Load(settingsFile);
            XmlElement startup = (XmlElement)saved.SelectSingleNode("FrontPanel/StartupSettings/ACQ-SM/Startup");
            Assert.Equal("45.0", startup["ColumnTemperature"].InnerText);
            Assert.Equal("60", startup["WashTime"].InnerText);
            Assert.Equal("true", startup["CharacterizeSeal"].InnerText);
        }
    }
}
