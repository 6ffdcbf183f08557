using System;
using System.IO;
using System.Threading;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Locations of the shared settings files and program folders.
    /// The settings folder is the "Settings" folder beside the program, or the folder named by
    /// the environment variable TALRELOR_SETTINGS.
    /// </summary>
    public static class AcquitySettings
    {
        /// <summary>
        /// Folder of the running programs.
        /// </summary>
        public static string BinDirectory
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar); }
        }

        /// <summary>
        /// Folder that holds the settings files.
        /// </summary>
        public static string SettingsDirectory
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("TALRELOR_SETTINGS");
                return string.IsNullOrEmpty(dir) ? Path.Combine(BinDirectory, "Settings") : dir;
            }
        }

        /// <summary>
        /// The shared settings file.
        /// </summary>
        public static string SettingsFilePath
        {
            get { return Path.Combine(SettingsDirectory, "AcquitySettings.xml"); }
        }

        /// <summary>
        /// Folder of the instrument data (plates, plate setups).
        /// </summary>
        public static string InstrumentsDirectory
        {
            get { return Path.Combine(SettingsDirectory, "Instruments"); }
        }

        /// <summary>
        /// The file naming the form manager of each instrument type.
        /// </summary>
        public static string AcquityComponentsFile
        {
            get { return Path.Combine(SettingsDirectory, "AcquityComponents.xml"); }
        }
    }

    /// <summary>
    /// Cross-process lock of the shared settings file, held until disposed.
    /// </summary>
    public class AcquitySettingsLock : IDisposable
    {
        private Mutex mutex;

        public AcquitySettingsLock()
        {
            mutex = new Mutex(false, "Talrelor.DALLENOR.AcquitySettings");
            try
            {
                mutex.WaitOne();
            }
            catch (AbandonedMutexException)
            {
                // The previous holder died; the lock is ours now.
            }
        }

        public void Dispose()
        {
            if (mutex != null)
            {
                mutex.ReleaseMutex();
                mutex.Close();
                mutex = null;
            }
        }
    }
}
