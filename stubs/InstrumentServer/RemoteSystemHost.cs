// Stand-in for the instrument control server: the remote system that consoles, the web control and
// the server-side sample manager objects reach. It holds the configured sample managers and a plain
// simulated pump.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Talrelor.DALLENOR.Remote;

namespace Talrelor.DALLENOR.InstrumentServer
{
    /// <summary>
    /// Keeps the pumps and sample managers added at startup and looks them up by name: an exact
    /// name match wins first, then the instrument type, which is the part of the name before '#'
    /// ("ACQ-BSM#1" has type "ACQ-BSM"). Exclusive and interactive control are passed to each
    /// sample manager and recorded in flags; pumps are never asked, and RemoteStatusCollator is
    /// always null.
    /// </summary>
    public class RemoteSystemHost : MarshalByRefObject, IRemote, IRemoteSystem
    {
        private readonly List<RemoteCoreSM> autosamplers = new List<RemoteCoreSM>();
        private readonly List<IInstrumentBase2> pumps = new List<IInstrumentBase2>();
        private readonly string name;
        private bool isExclusive;
        private bool isInteractive;

        public RemoteSystemHost(string name)
        {
            this.name = name;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void AddAutosampler(RemoteCoreSM instrument) { autosamplers.Add(instrument); }
        public void AddPump(IInstrumentBase2 instrument) { pumps.Add(instrument); }

        private static string TypeOf(IInstrumentBase instrument)
        {
            int hash = instrument.Name.IndexOf('#');
            return hash < 0 ? instrument.Name : instrument.Name.Substring(0, hash);
        }

        #region IRemote
        /// <summary>
        /// The instrument of that name, or the first of that instrument type.
        /// </summary>
        public IInstrumentBase GetRemoteInterface(string instrument)
        {
            foreach (IInstrumentBase i in RemoteInterfaces)
                if (i.Name == instrument)
                    return i;
            foreach (IInstrumentBase i in RemoteInterfaces)
                if (TypeOf(i) == instrument)
                    return i;
            return null;
        }

        public IInstrumentBase GetControlPanelRemoteInterface(string instrument)
        {
            return GetRemoteInterface(instrument);
        }

        public IRemoteStatusCollator RemoteStatusCollator { get { return null; } }

        public IInstrumentBase[] RemoteInterfaces
        {
            get
            {
                List<IInstrumentBase> all = new List<IInstrumentBase>(pumps.ToArray());
                all.AddRange(autosamplers.ToArray());
                return all.ToArray();
            }
        }

        public IRemoteSystem RemoteSystem { get { return this; } }
        #endregion

        #region IRemoteSystem
        public string GetContext()
        {
            return Path.Combine(AcquitySettings.SettingsDirectory, "Logs");
        }

        public IInstrumentBase Pump(int index) { return index < pumps.Count ? pumps[index] : null; }
        public IInstrumentBase Autosampler(int index) { return index < autosamplers.Count ? autosamplers[index] : null; }

        /// <summary>
        /// Separate modules of the system in that role: none, the sample managers' own column
        /// heaters are not separate modules.
        /// </summary>
        public IInstrumentBase[] SimilarModules(SystemRole role)
        {
            return new IInstrumentBase[0];
        }

        public bool HasInstrument(string instrumentType)
        {
            foreach (IInstrumentBase i in RemoteInterfaces)
                if (TypeOf(i) == instrumentType)
                    return true;
            return false;
        }

        public string InstrumentList
        {
            get
            {
                StringBuilder sb = new StringBuilder("<InstrumentList>");
                foreach (IInstrumentBase i in RemoteInterfaces)
                    sb.AppendFormat("<Instrument><Type>{0}</Type><Name>{1}</Name></Instrument>", TypeOf(i), i.Name);
                return sb.Append("</InstrumentList>").ToString();
            }
        }

        public string SystemConfigXml
        {
            get { return string.Format("<System><Name>{0}</Name>{1}</System>", name, InstrumentList); }
        }

        public bool IsExclusive { get { return isExclusive; } }

        /// <summary>
        /// Exclusive control of every sample manager of the system.
        /// </summary>
        public void RequestExclusive()
        {
            sbyte granted;
            foreach (RemoteCoreSM i in autosamplers)
                i.RequestExclusive(out granted);
            isExclusive = true;
        }

        public void ReleaseExclusive()
        {
            foreach (RemoteCoreSM i in autosamplers)
                i.ReleaseExclusive();
            isExclusive = false;
        }

        public bool IsInteractive { get { return isInteractive; } }

        /// <summary>
        /// Interactive control is exclusive control taken by the console's operator.
        /// </summary>
        public void RequestInteractive()
        {
            RequestExclusive();
            isInteractive = true;
        }

        public void ReleaseInteractive()
        {
            ReleaseExclusive();
            isInteractive = false;
        }
        #endregion
    }
}
