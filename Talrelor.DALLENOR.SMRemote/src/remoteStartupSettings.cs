using System.Xml;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Abstract base class for settings on device startup & shutdown, for devices that 
    /// support initialization (SM and AMT?), whether from local or remote server.
    /// This is only intended for use by the client applications
    /// (NP.ClipBoard and others) and an application may create an instance of each
    /// derived concrete type in order to have full remote startup capabilities.
    /// </summary>
    public abstract class SMStartupSettingsBase : SysStartupSettings2
    {
        // The ini file name for the device in question, set at construction.
        protected string configName;

        /// <summary>
        /// Startup parameters, used to format XML query string to server.
        /// Initialized to program defaults (overriden in many cases).
        /// Also holds startup values read from settings file.
        /// </summary>
        protected SMStartupParameters parameters = new SMStartupParameters();

        /// <summary>
        /// Program default (not intentation/device) values of startup parameters.
        /// </summary>
        protected readonly SMStartupParameters defaults = new SMStartupParameters();


        /// <summary>
        /// Constructor.
        /// </summary>
        private SMStartupSettingsBase()
            : base(false, false)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_isAMT">False if this instance is for an SM remote start.
        /// True if this instance is for an AMT remote device.</param>
        /// <param name="_isShutdown">false for startup, true for shutdown</param>
        /// <param name="_configName">Config name of the device, or null if none.</param>
        protected SMStartupSettingsBase(bool _isAMT, bool _isShutdown, string _configName)
            : base(_isAMT, _isShutdown)
        {
            // Null for instances created through the private constructors, and ConfigName then
            // returns null.
            configName = _configName;
        }

        /// <summary>
        /// Assign default values to all user-settable properties.
        /// These have been initialized to SM defaults at construction,
        /// but may be changed to match the connected device's startup settings.
        /// </summary>
        public override void SetDefaults()
        {
            // Replaced with a copy so that later edits through Parameters cannot change the
            // read-only defaults.
            parameters = new SMStartupParameters(defaults);
        }

        /// <summary>
        /// Assigns default properties appropriate to nanoEquity instruments.
        /// </summary>
        public override void SetNanoDefaults()
        {
            // as of 6/09 there are no presentable startup/shutdowns for nano,
            // not even Prime Sample Syringe.
        }

        /// <summary>
        /// Parse the given XML string parameter data.
        /// </summary>
        /// <param name="xml">XML block to parse.</param>
        public override void Set(string xml)
        {
            // Delegates to SMStartupParameters.Set, so bad XML is ignored and leaves the current
            // values partly or wholly in place.
            parameters.Set(xml);
        }

        /// <summary>
        /// Return the startup/shutdown parameters as XML to send to the server.
        /// </summary>
        /// <returns>The query parameter XML block.</returns>
        public override string ToString()
        {
            // Supplies the XML query block sent to the server, not a display string.
            return parameters.ToString();
        }

        /// <summary>
        /// Gets the Config name of the device this instance is designed
        /// to start up or shutdown, or null if none.
        /// </summary>
        public override string ConfigName { get { return configName; } }
    }

 
    /// <summary>
    /// Remote shutdown settings for SM and AMT.
    /// </summary>
    public class SMRemoteShutdownSettings :
        SMStartupSettingsBase
    {
        /// <summary>
        /// Constructor for static use, where Server.StartupSupported() will be called.
        /// </summary>
        private SMRemoteShutdownSettings()
            : base(false, true, null)
        {
        }

        /// <summary>
        /// Constructor for non-static use, e.g. connected to the device of this id,
        /// where it can call the device's StartupSet(id) directly. Call Restore() to load
        /// settings from the device into these properties.
        /// </summary>
        /// <param name="_id">Config name of the instrument Server device
        /// this instance is to manipulate.</param>
        public SMRemoteShutdownSettings(string _id, bool _isAMT) :
            base(_isAMT, true, _id)
        {
        }

        /// <summary>
        /// Constructor for non-static use, e.g. connected to the device of this id,
        /// where it can call the device's StartupSet(id) directly. The parameter values
        /// are parsed from the given XML query string.
        /// </summary>
        /// <param name="_id">Config name of the instrument Server device
        /// this instance is to manipulate.</param>
        /// <param name="_xml">XML query string for startup parameters.</param>
        public SMRemoteShutdownSettings(string _id, bool _isAMT, string _xml) :
            base(_isAMT, true, _id)
        {
            // Any value the XML leaves out, or fails to parse, keeps its program default.
            Set(_xml);
        }

        /// <summary>
        /// No-op. No setting are stored by an SM shutdown.
        /// Eventually, loads the shutdown settings from instrument environment.
        /// </summary>
        /// <returns>Null.</returns>
        public override string Restore()
        {
            // A shutdown never reads the settings file, so callers must allow for null.
            return null;
        }

        /// <summary>
        /// No-op. No settings are stored by an SM shutdown.
        /// Eventually, stores the user's current settings in the instrument environment.
        /// </summary>
        /// <returns>Null.</returns>
        public override string Store()
        {
            // Nothing is written to the settings file for a shutdown; the XML is not returned
            // either.
            return null;
        }

    }

    /// <summary>
    /// Remote startup settings for SM and AMT.
    /// </summary>
    public class SMRemoteStartupSettings :
        SMStartupSettingsBase
    {
        /// <summary>
        /// Constructor for static use, where Server.StartupSupported() will be called.
        /// </summary>
        private SMRemoteStartupSettings()
            : base(false, false, null)
        {
        }

        /// <summary>
        /// Constructor for non-static use, e.g. connected to the device of this id,
        /// where it can call the device's StartupSet(id) directly. Call Restore() to load
        /// settings from the device into these properties.
        /// </summary>
        /// <param name="_id">Config name of the instrument Server device
        /// this instance is to manipulate.</param>
        public SMRemoteStartupSettings(string _id, bool _isAMT) :
            base(_isAMT, false, _id)
        {
        }

        /// <summary>
        /// Constructor for non-static use, e.g. connected to the device of this id,
        /// where it can call the device's StartupSet(id) directly. The parameter values
        /// are parsed from the given XML query string.
        /// </summary>
        /// <param name="_id">Config name of the instrument Server device
        /// this instance is to manipulate.</param>
        /// <param name="_xml">XML query string for startup parameters.</param>
        public SMRemoteStartupSettings(string _id, bool _isAMT, string _xml) :
            base(_isAMT, false, _id)
        {
            // Any value the XML leaves out, or fails to parse, keeps its program default.
            Set(_xml);
        }

        /// <summary>
        /// Convenient public access to internal parameters.
        /// </summary>
        public SMStartupParameters Parameters
        {
            // Returns the live object, so changes made by the caller are what Store() and
            // ToString() use. SetDefaults() replaces it, so held references go stale.
            get { return parameters; }
        }

        /// <summary>
        /// Convenient public access to the program default parameters.
        /// </summary>
        public SMStartupParameters Defaults
        {
            // Returns the shared defaults instance. It is readonly only as a reference, so a
            // caller can still change its fields and alter what SetDefaults() produces.
            get { return defaults; }
        }

        /// <summary>
        /// Loads the startup settings from settings file (UI defaults).
        /// Values are ignored for the server config name.
        /// Used in SSM.
        /// </summary>
        /// <returns>The loaded settings in XML block format.</returns>
        public override string Restore()
        {
            // The lock covers the load so that a concurrent Store() cannot be seen half written.
            using (new AcquitySettingsLock())
            {
                XmlDocument doc = new XmlDocument();
                // Unlike Set(), exceptions from a missing or malformed settings file are not
                // caught here.
                doc.Load(AcquitySettings.SettingsFilePath);

                // Each missing entry falls back to the program default, not to the value it held
                // before.
                parameters.primeWeakWash = GetBoolean(doc, SMStartupParameters.primeWeakWashName, defaults.primeWeakWash);
                parameters.primeStrongWash = GetBoolean(doc, SMStartupParameters.primeStrongWashName, defaults.primeStrongWash);
                parameters.primeSampleSyringe = GetBoolean(doc, SMStartupParameters.primeSampleSyringeName, defaults.primeSampleSyringe);
                parameters.primeStrongWashCycles = GetInt(doc, SMStartupParameters.primeStrongWashCyclesName, defaults.primeStrongWashCycles);
                //System and Sample Manager temp set
                parameters.sampleTemperature = GetFloat(doc, SMStartupParameters.sampleTemperatureName, defaults.sampleTemperature);
                // Read back as written by Store(), which rounds to temperaturePrecision decimal
                // places.
                parameters.columnTemperature = GetFloat(doc, SMStartupParameters.columnTemperatureName, defaults.columnTemperature);
                parameters.characterizeSeal = GetBoolean(doc, SMStartupParameters.characterizeSealName, defaults.characterizeSeal);
                parameters.characterizeNeedleAndLoop = GetBoolean(doc, SMStartupParameters.characterizeNeedleAndLoopName, defaults.characterizeNeedleAndLoop);
                parameters.lampOn = GetBoolean(doc, SMStartupParameters.lampOnName, defaults.lampOn);
            }
            // Returns XML in the same form as ToString(), so the caller can pass it straight to
            // the server.
            return parameters.ToString();
        }

        /// <summary>
        /// Stores the user's current, present settings in the server settings file.
        /// No effect for the server config name.
        /// Used in SSM.
        /// </summary>
        /// <returns>The current settings in XML block format
        /// as would be returned by Restore().</returns>
        public override string Store()
        {

            // Load, modify and save all happen under one lock, so other writers of the shared file
            // do not lose their updates.
            using (new AcquitySettingsLock())
            {

                XmlDocument doc = new XmlDocument();
                // The whole file is loaded and saved again so that settings belonging to other
                // components are kept.
                doc.Load(AcquitySettings.SettingsFilePath);

                StoreBoolean(doc, SMStartupParameters.primeWeakWashName, parameters.primeWeakWash);
                StoreBoolean(doc, SMStartupParameters.primeStrongWashName, parameters.primeStrongWash);
                StoreBoolean(doc, SMStartupParameters.primeSampleSyringeName, parameters.primeSampleSyringe);
                StoreInt(doc, SMStartupParameters.primeStrongWashCyclesName, parameters.primeStrongWashCycles);
                //System & Sample Manager temp set
                StoreFloat(doc, SMStartupParameters.sampleTemperatureName, parameters.sampleTemperature, SMStartupParameters.temperaturePrecision);
                StoreFloat(doc, SMStartupParameters.columnTemperatureName, parameters.columnTemperature, SMStartupParameters.temperaturePrecision);
                StoreBoolean(doc, SMStartupParameters.characterizeSealName, parameters.characterizeSeal);
                StoreBoolean(doc, SMStartupParameters.characterizeNeedleAndLoopName, parameters.characterizeNeedleAndLoop);
                StoreBoolean(doc, SMStartupParameters.lampOnName, parameters.lampOn);

                // Writes back to the same shared path while still holding the lock.
                doc.Save(AcquitySettings.SettingsFilePath);
            }
            // Returns the same XML that Restore() would return after this save.
            return parameters.ToString();
        }

    }

}
