using System;
using System.IO;
using System.Windows.Forms;

namespace Talrelor.DALLENOR.ConsoleStart
{
    /// <summary>
    /// Starts the console: ACQUITYConsole.exe [server address]; without an address the setting
    /// /Settings/Server names the instrument server.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string logs = Path.Combine(AcquitySettings.SettingsDirectory, "Logs");
            Directory.CreateDirectory(logs);
            TraceLog.Initialize(Path.Combine(logs, "ACQUITYConsole.log"), true);
            Application.EnableVisualStyles();
            Application.Run(new ConsoleParentForm(args.Length > 0 ? args[0] : null));
        }
    }
}
