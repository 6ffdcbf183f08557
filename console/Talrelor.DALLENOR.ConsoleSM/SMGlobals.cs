/*
 * Polls a remote instrument service on one background thread per config ID and caches its status
 * XML, online flag and exclusive flag, so the static getters answer from that cache under a
 * per-instance lock instead of calling the remote. GetInstance keeps one instance per config ID in
 * a static dictionary under a static lock. It creates a plain SMGlobals on first use, and swaps in
 * a subclass instance built through its IRemoteSM constructor when the calling method belongs to a
 * subclass, telling the replaced instance to stop. Each poll loop times its remote calls and picks
 * a sleep of 1, 2 or 3 seconds from the recent average.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;

using Talrelor.DALLENOR.Remote;
using Talrelor.DALLENOR.CommonForms;
using System.Reflection;
using System.Linq;
using System.Threading;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Handler signature returned by IPlateSetup.ButtonClick; it has the same shape as the standard
    /// EventHandler.
    /// </summary>
    public delegate void PlateButtonClick(object sender, EventArgs e);

    public class SMGlobals
    {
        /// <summary>
        /// Version answers shared by all instances and config IDs; each is filled by its first
        /// query and never refreshed.
        /// </summary>
        private static bool? isServer140;
        private static bool? isServer145;
        private static bool? isServer150;
        private static bool? isServer160;
        private static bool? isServer170;

        /// <summary>
        /// Instrument name taken from the remote's Name; while it is empty, the poll loop skips
        /// remote calls and the ConfigID getter retries the fetch on every read.
        /// </summary>
        private string _ConfigID = "";
        private IRemoteSM _RemoteInstance = null;
        /// <summary>
        /// Set to true by GetInstance on another thread when this instance is replaced; volatile so
        /// the poll loop sees the change on its next check.
        /// </summary>
        private volatile bool stopped = false;

        private static object syncObject = new object();
        /// <summary>
        /// One entry per config ID, guarded by syncObject; an entry is replaced only by a subclass
        /// instance inside GetInstance.
        /// </summary>
        private static Dictionary<string, SMGlobals> instances = new Dictionary<string, SMGlobals>();

        public SMGlobals(IRemoteSM iremote)
        {
            _RemoteInstance = iremote;

            // Each constructed instance starts its own polling thread that runs until the instance
            // is replaced or the process exits; it is a background thread so it never keeps the
            // process alive.
            Thread thread = new Thread(update);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Each pass calls updateRemotingCalls, sleeps, records that call's time, and every tenth
        /// pass retunes the sleep from the average of up to the last ten times.
        /// </summary>
        private void update()
        {
            int i = 0;
            Stopwatch sw = new Stopwatch();
            List<double> callTimes = new List<double>(11);
            int pollInterval = 1500;

            while (!stopped)
            {
                // Reset each pass so that a pass skipped for an empty ConfigID records zero
                // seconds, which pulls the average down.
                sw.Reset();

                if (!string.IsNullOrEmpty(this.ConfigID))
                {
                    try
                    {
                        sw.Start();
                        this.updateRemotingCalls();
                        sw.Stop();
                    }
                    catch (Exception e)
                    {
                        TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "InstrumentGlobals.update");

                        // Just in case something failed in the try after sw.Start()
                        if (sw.IsRunning)
                            sw.Stop();

                        // If we end up here, we're likely chugging against an unavailable remote instance.
                        // The launch of the client should have been the first attempt to connect.
                        // By sleeping here for some time, the remote service might be available once we get to the bottom where we query it.
                        Thread.Sleep(1000);
                    }
                }

                // The stopwatch is already stopped here, so the recorded time covers only the
                // remote calls and not this wait or the wait after an exception.
                Thread.Sleep(pollInterval);

                // ElapsedMilliseconds divided by 1000.0 gives seconds as a double, e.g. 350 ms
                // becomes 0.35.
                callTimes.Add(sw.ElapsedMilliseconds / 1000.0);
                // Keeps a window of the ten most recent times; the eleventh add drops the oldest.
                if (callTimes.Count > 10)
                    callTimes.RemoveAt(0);

                // Retunes on passes 0, 10, 20 and so on, and pass 0 averages a single sample.
                // Example: an average of 0.1 s gives 1000 ms, 0.5 s gives 2000 ms, 0.9 s gives
                // 3000 ms.
                if (i % 10 == 0)
                {
                    double average = callTimes.Average();
                    TraceLog.Write(TraceLevel.Info, $"updateRemotingCalls took {average} seconds to complete", typeof(IRemoteSM).Name);
                    if (average < 0.2) pollInterval = 1000;
                    else if (average < 0.75) pollInterval = 2000;
                    else pollInterval = 3000;
                }

                ++i;
            }
        }

        /// <summary>
        /// Lazily fetched: a failed read or a null remote leaves it empty so the next read tries
        /// again; once it is set, it is never fetched again.
        /// </summary>
        public string ConfigID
        {
            get
            {
                if (string.IsNullOrEmpty(this._ConfigID))
                {
                    try
                    {
                        if (_RemoteInstance != null)
                            this._ConfigID = _RemoteInstance.Name;
                    }
                    catch (System.Exception e)
                    {
                        TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "InstrumentGlobals.ConfigID");
                        this._ConfigID = "";
                    }
                }

                return this._ConfigID;
            }
        }

        public IRemoteSM RemoteInstance
        {
            get
            {
                // RemoteInstance reads ConfigID, which only reads the remote field, so the lookup
                // from a config ID only runs when a name was cached without a remote.
                if (_RemoteInstance == null && !String.IsNullOrEmpty(ConfigID))
                {
                    try
                    {
                        // The as cast yields null for an interface that is not IRemoteSM, which
                        // leaves the field null so the next read retries.
                        _RemoteInstance = Globals.Remote.GetRemoteInterface(ConfigID) as IRemoteSM;
                    }
                    catch (System.Exception e)
                    {
                        TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "InstrumentGlobals.RemoteInstance");
                        _RemoteInstance = null;
                    }
                }
                return _RemoteInstance;
            }
        }

        /// <summary>
        /// Guards the three cached fields between the poll thread and the static readers.
        /// </summary>
        object syncRoot = new object();
        protected object SyncRoot { get { return syncRoot; } }

        private string cachedStatusXml = string.Empty;
        private bool cachedIsOnline = false;
        private bool cachedIsExclusive = false;

        /// <summary>
        /// Runs on the poll thread. The three remote reads happen outside the lock so slow remote
        /// calls never block readers, and the values are then stored together so a reader sees one
        /// pass's set. If a read throws, the cache keeps the previous pass's values and update logs
        /// the error.
        /// </summary>
        private void updateRemotingCalls()
        {
            if (RemoteInstance == null)
                return;

            string statusXml = RemoteInstance.StatusXml;
            bool isOnline = RemoteInstance.IsOnLine;
            bool isExclusive = RemoteInstance.IsExclusive;

            lock (this.SyncRoot)
            {
                this.cachedStatusXml = statusXml;
                this.cachedIsOnline = isOnline;
                this.cachedIsExclusive = isExclusive;
            }

            // The subclass hook runs after the base cache is written, still on the poll thread.
            this.updateAdditionalRemotingCalls(this.ConfigID);
        }

        /// <summary>
        /// Empty in the base class; subclasses override it to poll and cache further values for the
        /// config ID.
        /// </summary>
        protected virtual void updateAdditionalRemotingCalls(string configID)
        {
        }

        /// <summary>
        /// Returns the shared instance for a config ID and creates it on first use; returns null
        /// for an empty ID or on any failure. The declaring type of the calling method decides
        /// whether the entry is swapped for a subclass instance.
        /// </summary>
        protected static SMGlobals GetInstance(string configID)
        {
            try
            {
                if (string.IsNullOrEmpty(configID))
                    return null;

                StackTrace st = new StackTrace();
                // Frame 1 is the method that called GetInstance, and its declaring type is the
                // type being requested.
                Type t = st.GetFrame(1).GetMethod().DeclaringType;
                lock (syncObject)
                {
                    // The first request builds a plain SMGlobals, whose remote comes from a lookup
                    // by config ID and is null if the result is not an IRemoteSM.
                    if (!instances.ContainsKey(configID))
                        instances.Add(configID, new SMGlobals(Globals.Remote.GetRemoteInterface(configID) as IRemoteSM));

                    // If we haven't made the instance we're after, make it and update the instance for this one
                    if ((instances[configID].GetType().Name != t.Name) && (t.Name != typeof(SMGlobals).Name))
                    {
                        // The replaced instance is stopped, so its thread ends after its
                        // current pass.
                        if (t.IsSubclassOf(typeof(SMGlobals)))
                        {
                            try
                            {
                                // Get the constructor that takes the remote instance as a parameter and instantiate
                                // an instance of this specialized SMGlobals type using that constructor.
                                System.Reflection.ConstructorInfo info = t.GetConstructor(new Type[] { typeof(IRemoteSM) });
                                // The new instance reuses the old one's remote and starts its own
                                // poll thread in the constructor; its cache stays empty until that
                                // thread's first pass.
                                object instance = info.Invoke(new object[] { instances[configID].RemoteInstance });
                                instances[configID].stopped = true;
                                instances[configID] = instance as SMGlobals;
                            }
                            catch (Exception e)
                            {
                                TraceLog.WriteException(e);
                            }
                        }
                    }

                    return instances[configID];
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the remote lookup on first creation, is logged and
                // reported as no instance.
                TraceLog.WriteException(ex, string.Format("Error getting {0}", configID));
                return null;
            }
        }

        protected static IRemoteSM RemoteInterface(string configID)
        {
            if (string.IsNullOrEmpty(configID))
                return null;

            SMGlobals instance = GetInstance(configID);
            return (instance != null) ? instance.RemoteInstance : null;
        }

        /// <summary>
        /// Reads the cache only, so it returns the empty string until the poll thread has stored a
        /// first status.
        /// </summary>
        public static string StatusXml(string configID)
        {
            var instance = GetInstance(configID);

            if (instance == null)
                return string.Empty;

            lock (instance.SyncRoot)
            {
                return instance.cachedStatusXml;
            }
        }

        /// <summary>
        /// Like StatusXml, it returns false both when there is no instance and before the first
        /// poll.
        /// </summary>
        public static bool IsOnline(string configID)
        {
            var instance = GetInstance(configID);

            if (instance == null)
                return false;

            lock (instance.SyncRoot)
            {
                return instance.cachedIsOnline;
            }
        }

        public static bool IsExclusive(string configID)
        {
            var instance = GetInstance(configID);

            if (instance == null)
                return false;

            lock (instance.SyncRoot)
            {
                return instance.cachedIsExclusive;
            }
        }

        public static bool IsServer140(string configID)
        {
            if (!isServer140.HasValue)
                isServer140 = Compat(configID).IsServer140;

            return isServer140.Value;
        }

        /// <summary>
        /// Only the first call reaches Compat, so that call's orLater and configID fix the answer
        /// returned to every later caller, whatever they pass.
        /// </summary>
        public static bool IsServer145(bool orLater, string configID)
        {
            if (!isServer145.HasValue)
                isServer145 = Compat(configID).IsServer145(orLater);

            return isServer145.Value;
        }

        public static bool IsServer150(bool orLater, string configID)
        {
            if (!isServer150.HasValue)
                isServer150 = Compat(configID).IsServer150(orLater);

            return isServer150.Value;
        }

        public static bool IsServer160(bool orLater, string configID)
        {
            if (!isServer160.HasValue)
                isServer160 = Compat(configID).IsServer160(orLater);

            return isServer160.Value;
        }

        public static bool IsServer170(bool orLater, string configID)
        {
            if (!isServer170.HasValue)
                isServer170 = Compat(configID).IsServer170(orLater);

            return isServer170.Value;
        }

        public static ISMFormManagerCompatibility Compat(string configID)
        {
            // The as cast gives null when the form manager does not implement the interface.
            return Globals.GetFormManager(configID) as ISMFormManagerCompatibility;
        }

        public static string HelpFile
        {
            get
            {
                IdentityInfo info = Identity.Info();
                // Example: a HelpSubFile of "Guide" yields "Guide.chm::".
                return info.HelpSubFile + ".chm::";
            }
        }

        /// <summary>
        /// Sends the stop command to every remote interface and returns true if at least one
        /// reported success. A failing instrument is skipped so the rest still get the command.
        /// False means none succeeded or Remote is null.
        /// </summary>
        public static bool StopPump()
        {
            bool rv = false;

            try
            {
                if (Globals.Remote != null)
                {
                    foreach (IInstrumentBase instr in Globals.Remote.RemoteInterfaces)
                    {
                        try
                        {
                            bool status = instr.DoCommand("<StopPump></StopPump>");
                            // save true if we have true
                            if (status) rv = true;
                        }
                        catch (System.Exception) { /* if one isn't executed successfully pass further */ }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "SMGlobals.StopPump");
            }

            return rv;
        }

        // The serial number follows the '#' in the instrument name.
        public String getSerialNumberFromID(String inID)
        {
            // Uses the first '#': "SM#12#3" gives "12#3", "SM#" gives an empty string, and a name
            // with no '#' also gives an empty string.
            int start = inID.IndexOf("#");
            if (start >= 0)
            {
                return inID.Substring(start + 1);
            }
            return String.Empty;
        }
    }    
}
