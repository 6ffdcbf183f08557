using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Process-wide state of a console or server process.
    /// </summary>
    public static partial class Globals
    {
        /// <summary>
        /// The remote system this process is connected to (in the server, the local one).
        /// </summary>
        public static IRemote Remote { get; set; }

        /// <summary>
        /// True when another data system than the console drives the instruments.
        /// </summary>
        public static bool IsNonTalrelorDataSystem { get; set; }

        /// <summary>
        /// Instrument scan XML that replaces the configuration for debugging; null normally.
        /// </summary>
        public static string DebugScanXml { get; set; }
    }
}
