using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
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

            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "InstrumentServer.exe") + "\"");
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
}
