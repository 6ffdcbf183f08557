/*
 * Drives the chip reader program through its own Windows Forms, as a user would. Each test starts
 * it against a private copy of the shipped settings and chip image, answers its modal dialogs from
 * a timer, and checks what the forms show and what the program writes into the copy. The
 * constructor builds the copy and points TALRELOR_SETTINGS at it. Dispose closes the reader and
 * puts back that variable and Globals.Remote. A dialog blocks the calling code until it closes, so
 * each Answer is registered before the call that opens it, and work the program finishes later is
 * awaited with WaitUntil, which keeps the message loop running.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using Talrelor.DALLENOR.Remote;
using Xunit;

namespace Talrelor.DALLENOR.Tests
{
    // Part 001: the column-chip reader program, started as ECordReader.Main starts it, on a chip
    // image of the test's own. Printing goes to the machine's default printer.
    public class ChipReaderTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder and never
        /// sees another test's chip writes or logs.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "talrelor-chip-" + Guid.NewGuid().ToString("N"));
        private readonly string previous = Environment.GetEnvironmentVariable("TALRELOR_SETTINGS");
        /// <summary>
        /// The tests cast Globals.Remote to RemoteECord after Start, so the program replaces it;
        /// the earlier value is kept for Dispose to put back.
        /// </summary>
        private readonly IRemote previousRemote = Globals.Remote;
        /// <summary>
        /// This is the folder PrintedWith watches for the PDF printer's output; it may not exist
        /// until the first print.
        /// </summary>
        private readonly string pdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        private ECordReader reader;

        public ChipReaderTests()
        {
            // The chip image: a copy of the one shipped with the program, named by the setting in a
            // copy of the shipped settings.
            string chip = Path.Combine(dir, "Chip");
            Directory.CreateDirectory(chip);
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "ECordChip")))
                File.Copy(f, Path.Combine(chip, Path.GetFileName(f)));
            // The ECordChip element goes just before the closing Settings tag and names the Chip
            // folder made above. If the shipped root element does not end with exactly
            // </Settings>, the Replace changes nothing.
            File.WriteAllText(Path.Combine(dir, "AcquitySettings.xml"), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Settings", "AcquitySettings.xml")).Replace("</Settings>", "<ECordChip>Chip</ECordChip></Settings>"));
            Environment.SetEnvironmentVariable("TALRELOR_SETTINGS", dir);
        }

        public void Dispose()
        {
            // The reader is null when a test failed before Start created it.
            if (reader != null)
                reader.Dispose();
            Globals.Remote = previousRemote;
            Environment.SetEnvironmentVariable("TALRELOR_SETTINGS", previous);
            // The recursive delete also removes the logs and the chip changes the tests made.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void StartShowsTreeAndTakesPortAndUnit()
        {
            ECordTopForm top = Start(3, "bar");
            Assert.Equal("ACQUITY ECord Reader Port COM3: - [Column]", reader.Text);
            Assert.Equal("COM3:", ((RemoteECord)Globals.Remote).ComPort);
            Assert.Equal("bar", Globals.PressureUnits);
            TreeView tree = Find<TreeView>(reader, "navigatorTree");
            Assert.Equal(new[] { "Column QC", "Batch QC", "Care and Use" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Control", "Configure", "Maintain", "Troubleshoot", "Help" }, Find<MenuStrip>(top, null).Items.Cast<ToolStripItem>().Select(m => m.Text));
        }

        [Fact]
        public void PreferencesChangeTheUnitsAndThePageFollows()
        {
            // On a machine whose culture writes a decimal comma.
            CultureInfo previous = Thread.CurrentThread.CurrentCulture;
            // The culture is set before Start so that every number the program formats or parses
            // in this test uses a decimal comma; the finally puts it back for later tests on this
            // thread.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                ECordTopForm top = Start(1, "psi");
                // This is registered first because clicking the first item of the Configure menu
                // shows ColumnPreferences modally, and the click returns only after the dialog
                // closes.
                Answer<ColumnPreferences>(d => { Find<ComboBox>(d, null).SelectedItem = "bar"; d.AcceptButton.PerformClick(); });
                ClickMenu(top, 1, 0);
                WaitUntil(() => top.ColumnName.Length > 0);
                // Only the history check below hard-codes a figure: 10150 psi × 0.0689476 ≈
                // 699.818 bar, which equals 699.82 once xUnit rounds both sides to two places.
                ShowsPressuresIn(top, "bar");
                // The history's highest pressure, 10150 psi, in bar.
                Assert.Equal(699.82, ((DataView)Find<DataGrid>(top, "history").DataSource).Cast<DataRowView>().Max(r => (float)r["MaxPressure"]), 2);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = previous;
            }
        }

        [Fact]
        public void MenuWritesALogEntry()
        {
            ECordTopForm top = Start(1, "psi");
            // Menu 2 is Maintain, and its first item opens AddLogEntry, whose single TextBox takes
            // the text; the entry is then looked for in Logs/MessageLog.xml under the test's
            // folder.
            Answer<AddLogEntry>(d => { d.Controls.OfType<TextBox>().Single().Text = "Column flushed"; d.AcceptButton.PerformClick(); });
            ClickMenu(top, 2, 0);
            Assert.Contains("Column flushed", File.ReadAllText(Path.Combine(dir, "Logs", "MessageLog.xml")));
        }

        [Fact]
        public void ReadsAndShowsTheChip()
        {
            ECordTopForm top = Start(1, "psi");
            Assert.Equal("BEH C18 1.7um 2.1 x 50 mm", top.ColumnName);
            Assert.Equal("186002350", top.PartNumber);
            Assert.Equal("01803312415702", top.SerialNumber);
            Assert.Equal("10150", Find<Control>(top, "maxPressure").Text);
            Assert.Equal(412, (int)Find<MaintenanceCounterControl>(top, "injectionCounter").Value);
            Assert.Equal(4, ((DataView)Find<DataGrid>(top, "history").DataSource).Count);

            // The link drops while the chip is read again: the page says so, shows no data of the
            // earlier read, and gives the buttons back.
            typeof(ECordTopForm).GetField("iRemoteSM", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(top, new DroppedLink().GetTransparentProxy());
            // A failed read brings up an error box, and any visible modal form with an OK button
            // is answered. The answer is registered before RefreshColumnInfo in case the box
            // appears before that call returns.
            Answer<Form>(d => Find<Button>(d, null, "OK").PerformClick());
            top.RefreshColumnInfo();
            WaitUntil(() => Find<Control>(top, "eCordStateText").Text == "Error: The eCord was not found.");
            Assert.Equal("", top.ColumnName);
            Assert.Equal(0, ((DataView)Find<DataGrid>(top, "history").DataSource).Count);
        }

        /// <summary>A link to the reader that has dropped: every call fails as remoting does.</summary>
        private class DroppedLink : RealProxy
        {
            public DroppedLink() : base(typeof(IRemoteSmartColumn)) { }

            public override IMessage Invoke(IMessage message)
            {
                // Each call, property reads included, returns a message carrying the exception, so
                // the transparent proxy throws RemotingException at the caller, as a broken
                // remoting connection does.
                return new ReturnMessage(new RemotingException("The link to the reader dropped."), (IMethodCallMessage)message);
            }
        }

        [Fact]
        public void ChangedPortAndUnitReadAgain()
        {
            ECordTopForm top = Start(1, "psi");
            // tool_Click opens SelectComPort modally, and the answer registered just before fills
            // in port 2 and kPa.
            Answer<SelectComPort>(d => Choose(d, 2, "kPa"));
            Call(top, "tool_Click");
            WaitUntil(() => top.ColumnName.Length > 0);
            Assert.Equal("COM2:", ((RemoteECord)Globals.Remote).ComPort);
            Assert.Equal("ACQUITY ECord Reader Port COM2: - [Column]", reader.Text);
            ShowsPressuresIn(top, "kPa");

            // A port typed past the list is taken whole and shown again; text that names none
            // gives the first port.
            Answer<SelectComPort>(d => { Find<ComboBox>(d, "portComboBox").Text = "COM12"; d.AcceptButton.PerformClick(); });
            Call(top, "tool_Click");
            Assert.Equal("COM12:", ((RemoteECord)Globals.Remote).ComPort);
            string shown = null;
            Answer<SelectComPort>(d => { shown = Find<ComboBox>(d, "portComboBox").Text; Find<ComboBox>(d, "portComboBox").Text = "USB"; d.AcceptButton.PerformClick(); });
            Call(top, "tool_Click");
            // shown is read before the dialog's text is changed, so it proves that the port typed
            // last time is offered again.
            Assert.Equal("COM12", shown);
            Assert.Equal("COM1:", ((RemoteECord)Globals.Remote).ComPort);
        }

        /// <summary>The page shows the chip's pressures, and the history's header, in the units.</summary>
        private static void ShowsPressuresIn(ECordTopForm top, string units)
        {
            // The history grid's MaxPressure header carries the unit after Max, for example "Max
            // kPa".
            Assert.Equal("Max " + units, Find<DataGrid>(top, "history").TableStyles[0].GridColumnStyles["MaxPressure"].HeaderText);
            Assert.Equal(units, Find<Control>(top, "maxPressureUnits").Text);
            // The expected text comes from Globals.LocalizePressure of the chip's raw 10150, so
            // this check holds for any unit without a hard-coded figure.
            Assert.Equal(Globals.LocalizePressure("10150"), Find<Control>(top, "maxPressure").Text);
        }

        [Fact]
        public void PrintsTheColumnReport()
        {
            ECordTopForm top = Start(1, "psi");
            PrintedWith(() => Call(top, "print_Click"));
        }

        [Fact]
        public void WritesTheInjectionThresholdToTheChip()
        {
            ECordTopForm top = Start(1, "psi");
            Answer<SetMaintenanceLevelForm>(d => { d.Setting = 2500; d.AcceptButton.PerformClick(); });
            Call(top, "injectionCounter_Click");
            // The threshold is written into the copy's summary.xml, which is why each test works
            // on a chip folder of its own.
            Assert.Contains("<InjectCountThreshold>2500</InjectCountThreshold>", File.ReadAllText(Path.Combine(dir, "Chip", "summary.xml")));
            Assert.Equal(2500, (int)Find<MaintenanceCounterControl>(top, "injectionCounter").Threshold);
        }

        [Fact]
        public void QCDocumentsShownAndPrintedAndCareAndUsePage()
        {
            Start(1, "psi");
            TreeView tree = Find<TreeView>(reader, "navigatorTree");
            ECordDocumentForm document = reader.MdiChildren.OfType<ECordDocumentForm>().Single();
            AxSHDocVw.AxWebBrowser browser = document.Controls.OfType<AxSHDocVw.AxWebBrowser>().Single();
            // In Windows Forms, setting SelectedNode raises the tree's selection events, so no
            // click is needed. Nodes 0 to 2 are Column QC, Batch QC and Care and Use.
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            Assert.EndsWith("[Column QC]", reader.Text);
            Assert.Contains("Column Quality Control Certificate", browser.DocumentText);
            // The logo reference is checked in the HTML written to the temp folder, not in the
            // browser's DocumentText.
            Assert.Contains("Talrelor_HTML_Logo.png", File.ReadAllText(Path.Combine(Path.GetTempPath(), Globals.systemStyle.Name, "columnQC.html")));
            PrintedWith(() => Call(document, "print_Click"));
            tree.SelectedNode = tree.Nodes[0].Nodes[1];
            Assert.Contains("Batch Quality Control Report", browser.DocumentText);
            tree.SelectedNode = tree.Nodes[0].Nodes[2];
            Assert.EndsWith("[Column Care and Use]", reader.Text);
            Assert.Contains("stands in for the column maker's care-and-use page", browser.DocumentText);
        }

        /// <summary>
        /// Starts the program as Main does, answers its port dialog, and waits for the chip's data.
        /// </summary>
        private ECordTopForm Start(int port, string units)
        {
            // This is registered before the reader is made, because the port dialog is shown
            // modally while the reader starts and would otherwise wait for a user.
            Answer<SelectComPort>(d => Choose(d, port, units));
            reader = new ECordReader();
            reader.Show();
            // Single throws unless the reader opened exactly one ECordTopForm child.
            ECordTopForm top = reader.MdiChildren.OfType<ECordTopForm>().Single();
            // ColumnName stays empty until the chip's data arrives, so this waits for the read, up
            // to 30 s.
            WaitUntil(() => top.ColumnName.Length > 0);
            return top;
        }

        private static void Choose(SelectComPort dialog, int port, string units)
        {
            // comPort is set directly. For example, Choose(d, 2, "kPa") picks port 2 and clicks
            // the radio button named kPaButton.
            dialog.comPort = port;
            Find<RadioButton>(dialog, units + "Button").PerformClick();
            dialog.AcceptButton.PerformClick();
        }

        /// <summary>
        /// Chooses an item of a menu of the page's menu bar, as a user's click does.
        /// </summary>
        private static void ClickMenu(Form page, int menu, int item)
        {
            ((ToolStripMenuItem)Find<MenuStrip>(page, null).Items[menu]).DropDownItems[item].PerformClick();
        }

        /// <summary>
        /// Runs a print and answers the print dialog; a file must come out of the PDF printer.
        /// </summary>
        private void PrintedWith(Action print)
        {
            // The start is set one second back so that a file written in the same second as the
            // start still counts; only files older than that are ignored.
            DateTime start = DateTime.Now.AddSeconds(-1);
            // Answer<Form> takes the first visible modal form of any type, here the print dialog,
            // and presses its OK button.
            Answer<Form>(d => Find<Button>(d, null, "OK").PerformClick());
            print();
            // The folder may appear only with the first print, hence the Exists check.
            WaitUntil(() => Directory.Exists(pdf) && Directory.GetFiles(pdf).Any(f => File.GetLastWriteTime(f) > start));
        }

        /// <summary>
        /// Answers the next dialog of type T once it is shown.
        /// </summary>
        private void Answer<T>(Action<T> answer) where T : Form
        {
            // A Windows Forms timer ticks on this UI thread, and it keeps ticking inside a modal
            // dialog's message loop, so it can reach a dialog while the call that showed it is
            // still blocked.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && f.Modal);
                if (form != null)
                {
                    // The timer is disposed before answering so it answers only one dialog, even
                    // if the answer opens another modal loop in which the timer would go on
                    // ticking.
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
        }

        private static void Call(object form, string handler)
        {
            // Handlers get a null sender and empty arguments, as from an event. A name that does
            // not exist makes GetMethod return null and the call throw, and an exception inside
            // the handler arrives wrapped in TargetInvocationException.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        private static T Find<T>(Control parent, string name, string text = null) where T : Control
        {
            // With no name, every descendant is searched in the order All gives; with a name,
            // Controls.Find searches all levels by Name. First throws, failing the test, when
            // nothing matches, such as when there is no button reading OK.
            return (name == null ? All(parent) : parent.Controls.Find(name, true)).OfType<T>().First(c => text == null || c.Text == text);
        }

        private static Control[] All(Control parent)
        {
            // Each control is followed by its own descendants, depth first.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }

        private static void WaitUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            // The condition is checked before the deadline, so a condition already true passes at
            // once. DoEvents lets pending messages and timers, the Answer ones included, run on
            // this thread between checks.
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
