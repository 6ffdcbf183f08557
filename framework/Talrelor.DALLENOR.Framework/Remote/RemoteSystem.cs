using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Xml;
using INSTRUMENTIFCLib;

namespace Talrelor.DALLENOR.Remote
{
    /// <summary>
    /// Role of a module in a system.
    /// </summary>
    public enum SystemRole
    {
        NS_ROLE_SL,
        ColumnHeater,
    }

    /// <summary>
    /// State of a startup procedure. Init is the idle state and Go the running one; the two
    /// vocabularies name the same states.
    /// </summary>
    public enum StState
    {
        StateInit,
        StateGo,
        StatePhaseCompleted,
        Busy,
        Conditioning,
        PreRunStartup,
        Idle = StateInit,
        Running = StateGo,
    }

    public enum LeakDetectorState
    {
        LeakDetectorState_NoHardware,
        LeakDetectorState_HardwareNotSupported,
        Leak,
        NoLeak,
    }

    public enum LeakDetectorConfig
    {
        LeakDetectorConfig_Disabled,
        LeakDetectorConfig_Enabled,
    }

    /// <summary>
    /// The status collator of a remote system.
    /// </summary>
    public interface IRemoteStatusCollator
    {
    }

    /// <summary>
    /// The system of instruments that a console is connected to.
    /// </summary>
    public interface IRemoteSystem
    {
        /// <summary>Log folder of the system.</summary>
        string GetContext();
        IInstrumentBase Pump(int index);
        IInstrumentBase Autosampler(int index);
        IInstrumentBase[] SimilarModules(SystemRole role);
        bool HasInstrument(string instrumentType);
        /// <summary>XML list of the instruments of the system.</summary>
        string InstrumentList { get; }
        /// <summary>XML configuration of the system.</summary>
        string SystemConfigXml { get; }
        bool IsExclusive { get; }
        void RequestExclusive();
        void ReleaseExclusive();
        bool IsInteractive { get; }
        void RequestInteractive();
        void ReleaseInteractive();
    }

    /// <summary>
    /// A connection to a remote system and its instruments.
    /// </summary>
    public interface IRemote
    {
        IInstrumentBase GetRemoteInterface(string instrument);
        IInstrumentBase GetControlPanelRemoteInterface(string instrument);
        IRemoteStatusCollator RemoteStatusCollator { get; }
        IInstrumentBase[] RemoteInterfaces { get; }
        IRemoteSystem RemoteSystem { get; }
    }

    public interface IInstrumentInterfaces
    {
        IInstrument2 InstrumentInterface { get; }
        IDetector DetectorInterface { get; }
        IAutoSampler AutosamplerInterface { get; }
    }

    public interface IEditorManager
    {
        string ShortName { get; }
        string RootXmlElement { get; }
        string ProgID { get; }
    }

    public interface ILeakDetector
    {
        LeakDetectorState State(int index);
        LeakDetectorConfig Config(int index);
        void EnableConfig(bool enable, int index);
    }

    public interface IRemoteStartup
    {
        StState StartupState { get; }
        int StartupStage { get; set; }
        string RestoreSettings(bool isAMT, bool isShutdown);
        void StoreSettings(bool isAMT, bool isShutdown, string xml);
        void ApplyMethod(bool isAMT);
        bool RunStartup(bool isAMT, bool deferSetupMethod);
        bool RunShutdown(bool isAMT);
        bool AdvanceStartup();
        void InterruptStartup();
        void AppendMethodInfo(ArrayList list, string methodXml, string nextMethodXml);
        bool LogResult(bool isAMT, string functionName, string instrumentName, string context);
    }

    /// <summary>
    /// Base of the objects the server hands out by reference.
    /// </summary>
    public class RemoteCommon : MarshalByRefObject
    {
    }

    /// <summary>
    /// Reaches the remote system of the instrument server over .NET Remoting TCP.
    /// </summary>
    public class Connection
    {
        private static readonly object sync = new object();
        private static bool channelRegistered;

        /// <summary>
        /// The address of the remote system: the console arguments, or when they are empty the
        /// setting /Settings/Server.
        /// </summary>
        public static string ServerAddress(string consoleArgs)
        {
            if (!string.IsNullOrEmpty(consoleArgs))
                return consoleArgs.Trim();
            using (XmlSettings settings = new XmlSettings(AcquitySettings.SettingsFilePath))
                return settings.GetSetting("/Settings/Server", "tcp://localhost:8585/RemoteSystem");
        }

        public IRemote CreateRemoteSystem(string consoleArgs)
        {
            lock (sync)
            {
                if (!channelRegistered)
                {
                    ChannelServices.RegisterChannel(new TcpClientChannel(), false);
                    channelRegistered = true;
                }
            }
            return (IRemote)Activator.GetObject(typeof(IRemote), ServerAddress(consoleArgs));
        }
    }
}
