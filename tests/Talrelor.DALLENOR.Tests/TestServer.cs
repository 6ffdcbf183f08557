using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Talrelor.DALLENOR.ConsoleStart;
using Talrelor.DALLENOR.Remote;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talrelor.DALLENOR.Tests
{
    /// <summary>
    /// The instrument server stand-in, started once for all tests in a settings folder of its own
    /// on a free loopback port; this process uses the same settings folder.
    /// </summary>
    public static class TestServer
    {
        private static readonly Lazy<string> settings = new Lazy<string>(Start);
        private static Process server;

        public static string Bin { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        /// <summary>
        /// The settings folder of the server and of this process.
        /// </summary>
        public static string SettingsDirectory { get { return settings.Value; } }

        /// <summary>
        /// A new connection to the server's remote system.
        /// </summary>
        public static IRemote Connect()
        {
            Environment.SetEnvironmentVariable("TALRELOR_SETTINGS", SettingsDirectory);
            return new Connection().CreateRemoteSystem(null);
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from))
                File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from))
                Copy(d, Path.Combine(to, Path.GetFileName(d)));
        }

        private static string Start()
        {
            string dir = Path.Combine(Path.GetTempPath(), "talrelor-server-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(Bin, "Settings"), dir);
            string file = Path.Combine(dir, "AcquitySettings.xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            doc.SelectSingleNode("/Settings/Server").InnerText = string.Format("tcp://127.0.0.1:{0}/RemoteSystem", FreePort());
            doc.Save(file);

            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "SampleManagerServer.exe") + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.EnvironmentVariables["TALRELOR_SETTINGS"] = dir;
            server = Process.Start(psi);
            EventHandler stop = delegate { try { server.Kill(); } catch (Exception) { } };
            AppDomain.CurrentDomain.ProcessExit += stop;
            AppDomain.CurrentDomain.DomainUnload += stop;
            string line;
            while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("ready")) { }
            if (line == null)
                throw new InvalidOperationException("the instrument server did not start");
            // Keeps reading what the server writes, so that it never blocks on a full pipe.
            Thread reader = new Thread(delegate() { while (server.StandardOutput.ReadLine() != null) { } });
            reader.IsBackground = true;
            reader.Start();
            Environment.SetEnvironmentVariable("TALRELOR_SETTINGS", dir);
            return dir;
        }
    }

    /// <summary>
    /// The console tests: they share one console, closed when they are done, so that no other test's
    /// windows run beside its thread.
    /// </summary>
    [CollectionDefinition("Console")]
    public class ConsoleCollection : ICollectionFixture<ConsoleCollection.Closer>
    {
        public class Closer : IDisposable
        {
            public void Dispose()
            {
                if (TestConsole.IsShown)
                    TestConsole.Ui(delegate(ConsoleParentForm c) { c.Close(); return 0; });
            }
        }
    }

    /// <summary>
    /// The console start's main window, shown once for the console tests on a thread of its own, as a
    /// program runs it; the tests act on it through that thread.
    /// </summary>
    public static class TestConsole
    {
        private static readonly Lazy<ConsoleParentForm> console = new Lazy<ConsoleParentForm>(Start);

        public static ConsoleParentForm Form { get { return console.Value; } }

        public static bool IsShown { get { return console.IsValueCreated; } }

        private static ConsoleParentForm Start()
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
        public static T Ui<T>(Func<ConsoleParentForm, T> f)
        {
            ConsoleParentForm c = console.Value;
            return (T)c.Invoke(new Func<T>(delegate { return f(c); }));
        }

        /// <summary>A field of the object, as the window's code reads it.</summary>
        public static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (fi != null)
                    return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Selects the navigator node below the system node, as a click does; the window of type T shown
        /// (of the sample manager sm, when given).
        /// </summary>
        public static T Show<T>(string path, string sm = null) where T : Form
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

        /// <summary>True when a detail popup of this thread's windows shows the text.</summary>
        public static bool Popup(string text)
        {
            foreach (Form f in Application.OpenForms)
                if (f is ComponentInfo)
                    foreach (Control c in f.Controls)
                        if (c.Text == text)
                            return true;
            return false;
        }

        /// <summary>The modal window open now, if any.</summary>
        public static Form Modal()
        {
            return Ui(delegate(ConsoleParentForm c)
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal && f.Visible)
                        return f;
                return null;
            });
        }

        /// <summary>Waits for the next modal window and acts on it on the console's thread, as the user would.</summary>
        public static void Answer(Action<Form> answer, [CallerLineNumber] int line = 0)
        {
            Form f = null;
            Until(() => (f = Modal()) != null, line);
            Ui(delegate(ConsoleParentForm c) { answer(f); return 0; });
            Until(() => !Ui(c => f.Visible), line);
        }

        /// <summary>The answer that closes the window with the result r.</summary>
        public static Action<Form> Reply(DialogResult r)
        {
            return f => f.DialogResult = r;
        }

        /// <summary>Waits for done; it reads the console through Ui, the server directly.</summary>
        public static void Until(Func<bool> done, [CallerLineNumber] int line = 0)
        {
            DateTime end = DateTime.Now.AddSeconds(40);
            bool ok;
            while (!(ok = done()) && DateTime.Now < end)
                Thread.Sleep(200);
            Assert.True(ok, "line " + line);
        }
    }
}
