namespace Talrelor.DALLENOR
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using INSTRUMENTIFCLib;
    using Talrelor.DALLENOR.Remote;

    /// <summary>
    /// Abstract remote object for one sample manager. Almost every command forwards to the
    /// instrument server through serverLib and logs any exception instead of throwing, so a failed
    /// call looks like success unless the method returns a bool.
    /// </summary>
    public abstract class RemoteCoreSM : RemoteCommon, IRemoteSM, IInstrumentBase2, IInstrumentBase, IRemoteSM2, IRemoteSMStatus, IRemoteSmartColumn, IInstrumentInterfaces, IEditorManager, ILeakDetector, IRemoteStartup
    {
        private string smID;
        private string autosamplerConfig;
        private string autoStatusXml;
        private string autoIcsStatus;
        private string productName;
        private int rank;
        private XmlDocument config = new XmlDocument();
        protected IServerLib serverLib = null;
        /// <summary>
        /// Cached hardware flag read from the registry: -1 means not read yet, 0 means configured
        /// without hardware, 1 means hardware present or the lookup failed.
        /// </summary>
        private int autosamplerHardware = -1;
        protected IInstrument iSMInstr = null;
        private string roleRoot = "SM";
        private string roleID = "";
        private string _roleName = "";
        private int roleIndex = 0;
        private int roleCount = 0;
        protected ServerLibEnum.ProductId productid; 
        protected StState startupState;
        private IdentityInfo identityInfo = Identity.Info();
        private bool isExclusive = false;
        private bool isIdle = true;
        private bool isError = false;
        private bool isInitializing = false;
        private bool isSMInitialized = false;
        private bool isInjectionRunning = false;
        private bool hasElevator = false;
        private bool hasColumnHeater = false;
        /// <summary>
        /// Defaults used until the configuration supplies MinColumnHeaterTemp and
        /// MaxColumnHeaterTemp, and restored whenever reading them fails.
        /// </summary>
        private float minColumnHeaterTemp = (float) 4.0;
        private float maxColumnHeaterTemp = (float) 65.0;
        private bool hasPreHeater = false;
        private bool hasSampleOrganizerTemp = false;
        private bool hasAutoDefrost = false;
        private bool hasSampleHeaterCooler = false;
        /// <summary>
        /// These "BeenDetermined" flags cache a presence or range value after the first successful
        /// read from the configuration. ResetAutosampler clears them so the next read sees the
        /// reloaded configuration.
        /// </summary>
        private bool hasSampleHtrCoolerPresenceBeenDetermined = false;
        private bool hasColumnHtrPresenceBeenDetermined = false;
        private bool hasMinColumnHtrTempBeenDetermined = false;
        private bool hasMaxColumnHtrTempBeenDetermined = false;
        /// <summary>
        /// Reply for the HasSampleOrganizer command, rebuilt by SetSampleOrganizerValues every time
        /// the organizer serial number or address changes.
        /// </summary>
        private string hasSampleOrganizerXml = "";
        /// <summary>
        /// Set once GetSampleOrganizerID succeeds, so HasElevator and DoCommand stop querying the
        /// organizer on every call. It is never cleared in this class.
        /// </summary>
        private bool hasGetSampleOrganizerIDBeenCalled = false;
        private const int NUM_SHELVES = 21;
        private List<string> disabledChannels = new List<string>();
        private bool hasTrizaicPresenceBeenDetermined = false;
        private bool hasTrizaic = false;
        private bool isTrizaicChipConnected = false;
        private object syncObject = new object();
        protected bool hasProductIdBeenDetermined = false;
        protected Stage startupStage = Stage.Null;
        protected Thread startupThread = null;
        private bool deferSetupMethod = false;

        /// <summary>
        /// Enumeration for startup stages.
        /// </summary>
        public enum Stage : int
        {
            Null,
            Priming,        // System prime stage.
            Characterizing, // Calibrating stage.
            Canceled,       // Interrupted; the startup procedure stops waiting.
            Idle,           // The startup procedure has ended.
        };

        /// <summary>
        /// Token name that IsCPSO rewrites from the ProductID in the configuration.
        /// </summary>
        internal string icsTokenName = "AcquitySM";

        #region Constructor/Destructor/Initializer
        public RemoteCoreSM()
        {
            // don't assume anything about the presence of a sample organizer when remote object constructed.

        }

        /// <summary>
        /// Binds this object to the instrument named by id, subscribes to its status events, and
        /// loads the leak detector enumeration strings and the configuration. It does nothing when
        /// id is empty or binding already happened, except load the plate setup and configuration.
        /// serverLib must be assigned before this runs.
        /// </summary>
        protected void Initialize(object temp, string id)
        {
            smID = id;
            try
            {
                // The isSMInitialized guard keeps a repeated call from subscribing
                // smServer_OnStatusDetail a second time, which would deliver every status update
                // twice.
                if (smID != "" && !isSMInitialized)
                {
                    // Initialize instrument
                    iSMInstr = serverLib.IInstr;
                    // Get status and register ourselves as an object that can get event notification
                    iSMInstr.Identify(smID, -1);
                    ChannelBuffer cb = StatusCollator.TheCollator.AddInstrument(smID);
                    cb.DetailedStatusArrived += new ChannelBuffer.DetailedStatusEventHandler(smServer_OnStatusDetail);
                    isSMInitialized = true;

                    // Passing an empty serial number starts the object with hasElevator false
                    // until the organizer is actually queried.
                    SetSampleOrganizerValues("", "");

                    string filenameRoot = identityInfo.FilenameRoot;
                    // State and Config compare status text against these strings, so they must be
                    // loaded before any leak detector query. Until then they stay null and never
                    // match.
                    leakDetectorLeak = AcquityResources.GetICSEnumeration(filenameRoot, "tLeakDetectorState", "LeakDetectorState_1");
                    leakDetectorNoLeak = AcquityResources.GetICSEnumeration(filenameRoot, "tLeakDetectorState", "LeakDetectorState_2");
                    leakDetectorNotPresent = AcquityResources.GetICSEnumeration(filenameRoot, "tLeakDetectorState", "LeakDetectorState_3");
                    leakDetectorHWNotSupported = AcquityResources.GetICSEnumeration(filenameRoot, "tLeakDetectorState", "LeakDetectorState_4");
                    leakDetectorDisabled = AcquityResources.GetICSEnumeration(filenameRoot, "tLeakDetectorConfig", "LeakDetectorConfig_1");
                    leakDetectorEnabled = AcquityResources.GetICSEnumeration(filenameRoot, "tLeakDetectorConfig", "LeakDetectorConfig_2");
                }
                if (Globals.IsNonTalrelorDataSystem)
                    ReadPlateSetup();
                // This runs even when the instrument was not bound. With iSMInstr null it throws,
                // and the catch below only logs the failure.
                GetAutoSamplerConfigurationDetailAndLoadXml();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, 
                    "Initialize method from RemoteCoreSM");
            }
        }

        // dont die when we are remoted.
        public override object InitializeLifetimeService()
        {
            // A null lease keeps the remoted object alive for as long as the process runs, instead
            // of letting it expire after the default remoting lease time.
            return null;
        }
        #endregion

        #region IInstrumentBase methods
        /// <summary>
        /// Ask for exclusive Ownership of the instrument. Will only become exclusive is nobody else has exclusive ownership.
        /// </summary>
        public void RequestExclusive(out sbyte granted)
        {
            // Reports "not granted" when no instrument is bound, since the out parameter must be
            // assigned.
            granted = 0;

            if (iSMInstr != null)
                iSMInstr.RequestExclusive("Console", out granted);
        }

		public void ReleaseExclusive()
        {
            if (iSMInstr != null)
                iSMInstr.ReleaseExclusive();
        }

        /// <summary>
        /// Get the current consolidated context string.
        /// </summary>
        public string GetContext()
        {
            string context = string.Empty;

            // An empty context is returned both when no diagnostics interface exists and when the
            // call fails.
            if (serverLib.IDiag != null)
            {
                try
                {
                    context = serverLib.IDiag.GetContext();
                }
                catch (Exception)
                {
                }
            }

            return context;
        }
        #endregion

        #region IRemoteSM methods

		public void UpdateStatus()
        {
        }

		public void PrimeAutosampler(int numberOfPrimes, bool SampSyrOnly)
        {
            try
            {
                serverLib.IDiag.PrimeSystem(numberOfPrimes, Convert.ToSByte(SampSyrOnly));
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.PrimeAutosampler");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the designated motor in autosampler from one position to another.
        /// We will use this method for loop overfill test (LOFT) in SIVSE.
        /// </summary>
        public void ShutterMotorMoveDiag(MotorLocations location)
        {
            // Maps the remoting-facing enum onto the server library enum. Any value without a case
            // is dropped without a call.
            switch (location)
            {
                case MotorLocations.MHome:
                    this.ShutterMotorMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME);
                    break;
                case MotorLocations.MAway:
                    this.ShutterMotorMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY);
                    break;
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the designated motor in autosampler from one position to another.
        /// We will use this method for loop overfill test (LOFT) in SIVSE.
        /// </summary>
        public void ShutterMotorMoveDiag(ServerLibEnum.MotorLocations location)
        {
            try
            {
                // The server receives the enum's integer value, so both enums must keep matching
                // numbers.
                serverLib.IDiag.ShutterMotorMoveDiag((int)location);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, 
                               "RemoteSM.ShutterMotorMoveDiag");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to perform the needle wash diagnotic in autosampler.
        /// </summary>
        public bool DynamicTestWashSyr()
        {
            bool success = true;
            try
            {
                serverLib.IDiag.DynamicTestWashSyr();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.DynamicTestWashSyr");
                success = false;
            }
            return success;
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the Z Prime Arm motor in autosampler from one position to another.
        /// We will use this method for loop overfill test (LOFT) in SIVSE.
        /// </summary>
        public void ZPrimeMoveDiag(ZPrimeAxisLocations location)
        {
            switch (location)
            {
                case ZPrimeAxisLocations.ZPHome:
                    this.ZPrimeMoveDiag(ServerLibEnum.ZPrimeAxisLocations.RMT_ZPHOME);
                    break;
                case ZPrimeAxisLocations.ZPAway:
                    this.ZPrimeMoveDiag(ServerLibEnum.ZPrimeAxisLocations.RMT_ZPAWAY);
                    break;
                case ZPrimeAxisLocations.ZPTopOfPlate:
                    this.ZPrimeMoveDiag(ServerLibEnum.ZPrimeAxisLocations.RMT_ZPPLATE);
                    break;
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the Z Prime Arm motor in autosampler from one position to another.
        /// We will use this method for loop overfill test (LOFT) in SIVSE.
        /// </summary>
        public void ZPrimeMoveDiag(ServerLibEnum.ZPrimeAxisLocations location)
        {
            try
            {
                serverLib.IDiag.ZPrimeMoveDiag((int)location);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.ZPrimeMoveDiag");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to run the NanoSM’s Test of Back Pressure Regulators.
        /// </summary>
		public bool TestBackPressReg()
        {
            bool success = true;
            try
            {
                serverLib.IDiag.TestBackPressReg();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.TestBackPressReg");
                success = false;
            }
            return success;
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to set the inject valve in various positions.
        /// We will use this method for loop overfill test (LOFT) in SIVSE.
        /// </summary>
        public void SetInjectValvePosition(InjectValvePosition position)
        {
            switch (position)
            {
                case InjectValvePosition.Inject:
                    this.SetInjectValvePosition(ServerLibEnum.InjectValvePosition.RMT_INJVLVPOS_INJECT);
                    break;
                case InjectValvePosition.Load:
                    this.SetInjectValvePosition(ServerLibEnum.InjectValvePosition.RMT_INJVLVPOS_LOAD);
                    break;
                case InjectValvePosition.Blocked:
                    this.SetInjectValvePosition(ServerLibEnum.InjectValvePosition.RMT_INJVLVPOS_BLOCKED);
                    break;
                case InjectValvePosition.Error:
                    this.SetInjectValvePosition(ServerLibEnum.InjectValvePosition.RMT_INJVLPOS_ERROR);
                    break;
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to set the inject valve in various positions.
        /// We will use this method for loop overfill test (LOFT) in SIVSE.
        /// </summary>
        public void SetInjectValvePosition(ServerLibEnum.InjectValvePosition position)
        {
            try
            {
                serverLib.IDiag.SetInjectValvePosition((int)position);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetInjectValvePosition");
            }
        }

        /// <summary>
        /// This method allows the tools to set the trapping valve in NanoSM in various positions.
        /// </summary>
        public void SetTrappingValvePosition(int position)
        {
            try
            {
                // The first argument of 1 selects the diagnostic form of the call. Compare
                // SetTrappingValvePositionNonDiagnostic, which passes 0.
                serverLib.iNanoSM.SetTrappingValvePosition(Convert.ToSByte(1), position);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetTrappingValvePosition");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to set the needle in various positions.
        /// We will use this method for troubleshooting sample injector seal test in SIVSE.
        /// </summary>
        public void SetNeedlePosition(ServerLibEnum.NeedlePosition position)
        {
            try
            {
                serverLib.IDiag.SetNeedlePosition((int)position);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetNeedlePosition");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to rotate the tray to a specific angle.
        /// We will use this method for sample tray calibration in SIVSE.
        /// </summary>
        public void SetTrayPosition(int degrees)
        {
            try
            {
                serverLib.IDiag.SetTrayPosition(degrees);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetTrayPosition");
            }
        }

        public bool SetClockTime(uint time)
        {
            bool retVal = false;
            try
            {
                if (serverLib.IDiag != null)
                {
                    serverLib.IDiag.SetClockTime(time);
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetClockTime");
            }
            return retVal;
        }

        /// <summary>
        /// This method allows the tools to set the trapping valve in NanoSM in various positions.
        /// </summary>
        public void SetTrappingValvePositionNonDiagnostic(bool on)
        {
            try
            {
                // The non-diagnostic call encodes on as position 1 and off as position 2.
                serverLib.iNanoSM.SetTrappingValvePosition(Convert.ToSByte(0), on ? 1 : 2);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetTrappingValvePosition");
            }
        }

		public void SysPrep()
        {
        }

        /// <summary>
        /// Forward diagnostic command to ICS 
        /// </summary>
        /// <param name="xml"></param>
        public void RunDiagnostic(string xml)
        {
            try
            {
                // Throws on a null xml, and the catch only logs it. Empty input sends nothing.
                if (xml.Length > 0)
                    serverLib.IDiag.RunDiagnostics(xml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.RunDiagnostic");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// This method allows the tool to calibrate column leak detector in the autosampler.
        /// We will use this method for column leak detector calibration test in SIVSE.
        /// </summary>
        public void CalibrateColLeakDetector()
        {
            try
            {
                serverLib.IDiag.CalibrateColLeakDetector();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, 
                              "RemoteSM.CalibrateColLeakDetector");
            }
        }

        public void SetPressureAssistValve(bool onoff)
        {
            try
            {
                // Generic diagnostic command. Group 4 selects valves and the second argument picks
                // the valve: 1 strong wash, 2 wash select, 3 weak wash, 4 pressure assist. The
                // third argument is the on/off state.
                serverLib.IDiag.DiagCommand(4, 4, (onoff ? 1 : 0), 0, "");
            }
            catch (Exception e)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + e.Message, "RemoteSM.SetPressureAssistValve");
            }
        }

        public bool GetStaticTestSampleSyrResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetStaticTestSampleSyrResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetStaticTestSampleSyrResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// This method allows the tool to calibrate air sensor volume in the autosampler.
        /// We will use this method for system calibration and qualification test in SIVSE.
        /// </summary>
        /// <returns>Return value of false indicates that the server is not available for some reason</returns>
        public bool CalibrateAirSensorVol()
        {
            bool success = true;
            try
            {
                serverLib.IDiag.CalibrateAirSensorVol();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, 
                              "RemoteSM.CalibrateAirSensorVol");
                success = false;
            }
            return success;
        }

        public bool GetCalibrateAirSensorVolResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetCalibrateAirSensorVolResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, 
                              "RemoteSM.GetCalibrateAirSensorVolResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// This method allows the tool to set column compartment temperature in autosampler.
        /// We will use this method for asset protection test in SIVSE.
        /// </summary>
        public void SetColumnTemp(bool on, float temp)
        {
            try
            {
                // Reading HasColumnHeater can parse the configuration or debug XML. A unit without
                // a heater ignores the request with no log entry.
                if (HasColumnHeater)
                    serverLib.IDiag.SetColumnTemp(Convert.ToSByte(on), temp);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetColumnTemp");
            }
        }

        public void SetSpotLight(bool on)
        {
            try
            {
                serverLib.IDiag.SetSpotLight(Convert.ToSByte(on));
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetSpotLight");
            }
        }

        public void SetChamberLight(bool on)
        {
            try
            {
                serverLib.IDiag.SetChamberLight(Convert.ToSByte(on));
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetChamberLight");
            }
        }

        public void SetBOSPump(bool on)
        {
            try
            {
                serverLib.IDiag.SetBOSPump(Convert.ToSByte(on));
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetBOSPump");
            }
        }

        public void SetInjCntThreshold(int threshold)
        {
            try
            {
                serverLib.IDiag.SetInjCntThreshold(threshold);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetInjCntThreshold");
            }
        }

        public bool GetTestStaticNeedleSealResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetTestStaticNeedleSealResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetTestStaticNeedleSealResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        public void JogForCalibrateXY(Axes axis, float mmToMove)
        {
            try
            {
                serverLib.IDiag.JogForCalibrateXY((int)axis, mmToMove);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.JogForCalibrateXY");
            }
        }

        #endregion

        #region Inherited and Internal methods
        /// <summary>
        /// This function decompresses the autosampler configuration string, which comes out of ICS in a compressed form.
        /// </summary>
        protected string Decompress(string compressedString)
        {
            // Returns an empty string for empty input or any failure.
            // GetAutoSamplerConfigurationDetailAndLoadXml then throws when it passes that empty
            // result to LoadXml.
            string uncompressedString = "";

            try
            {
                if (!string.IsNullOrEmpty(compressedString))
                {
                    // A UTF-16 string takes 2 bytes per char, so a 10-char input must give 20
                    // bytes. Reinterpreting each byte as one ASCII char turns the same 20 bytes
                    // into 20 chars, which is why the output should be twice the input length.
                    int compressedSize = compressedString.Length*2;

                    Encoding encoder = Encoding.Unicode;    // Encode in Unicode
                    byte[] cd = encoder.GetBytes(compressedString);   // Get each byte of the above encodement & stored in bute array
                    Exception mismatch = new Exception( "Byte count mismatch" );
                    if (cd.Length != compressedSize)
                        throw mismatch;

                    ASCIIEncoding encoderAscII = new ASCIIEncoding();
                    // Bytes above 0x7F become '?', but the count stays one char per byte, so the
                    // length check below still passes.
                    uncompressedString = encoderAscII.GetString(cd, 0, cd.Length);
                    if (uncompressedString.Length != compressedSize)
                        throw mismatch;
                }
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, 
                               "Decompress()");
            }

            return uncompressedString;
        }

        #region Autosampler Specific
        /// <summary>
        /// String if XML that describes different configuration parameters of SM
        /// </summary>
        public string AutosamplerConfig
        {
            get
            {
                return autosamplerConfig;
            }
            private set
            {
                autosamplerConfig = value;       
            }
        }

        /// <summary>
        /// Command the autosampler to calibrate Z axis so that at the end of this operation the autosampler
        /// will know where its Z axis is.
        /// </summary>
        public void CalibrateZ()
        {
            try
            {
                serverLib.IDiag.CalibrateZ();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.CalibrateZ");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the designated motor in autosampler from one position to another.
        /// We will use this method for loop overfill test (LOFT) in SIVSE.
        /// </summary>
        public void SampSyrMotorMoveDiag(MotorLocations location)
        {
            switch (location)
            {
                case MotorLocations.MHome:
                    this.SampSyrMotorMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME);
                    break;
                case MotorLocations.MAway:
                    this.SampSyrMotorMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY);
                    break;
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the designated motor in autosampler from one position to another.
        /// We will use this method for loop overfill test (LOFT) in SIVSE.
        /// </summary>
        public void SampSyrMotorMoveDiag(ServerLibEnum.MotorLocations location)
        {
            try
            {
                serverLib.IDiag.SampSyrMotorMoveDiag((int)location);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SampSyrMotorMoveDiag");
            }
        }

        public void SetStrongWashValve(bool onoff)
        {
            try
            {
                serverLib.IDiag.DiagCommand(4, 1, (onoff ? 1 : 0), 0, "");
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetStrongWashValve");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// This method allows the tool to calibrate both leak detectors inside the autosampler.
        /// We will use this method for asset protection test in SIVSE.
        /// </summary>
        public bool CalibrateBothLeakDetectors()
        {
            bool success = true;
            try
            {
                serverLib.IDiag.CalibrateBothLeakDetectors();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.CalibrateBothLeakDetectors");
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Status of the automsampler in ICSStatus Format, which is string
        /// </summary>
        public string AutosamplerIcsStatus
        {
            get
            {
                return autoIcsStatus;
            }
            set
            {
                autoIcsStatus = value;
            }
        }

        /// <summary>
        /// Does autosampler run a wash syringe test via Service methods?
        /// </summary>
        public bool GetStaticTestWashSyrResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetStaticTestWashSyrResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetStaticTestWashSyrResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Put the software to the state that lets the user change the wash syringes.
        /// </summary>
        public void ChangeWashSyringes()
        {
            try
            {
                serverLib.IDiag.ChangeWashSyringe();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.ChangeWashSyringes");
            }
        }

        /// <summary>
        /// Name of the SM in the form of sm_name#serialno. Ex: Acquity#1
        /// </summary>
        public string AutosamplerName
        {
            get
            {
                return smID;
            }
        }

        /// <summary>
        /// String representing the SM Name. Has the form name#serial no ( Eg "Acquity#12". For an instance, where
        /// the Firmware and ICS cannot detect the SM as its emulating.
        /// </summary>
        public string Name
        {
            get
            {
                return smID;
            }
        }

        /// <summary>
        /// Product Name, replaces the Product Code and its readable descrption
        /// </summary>
        public string ProductName
        {
            get
            {
                return productName;
            }
            set
            {
                productName = value;
            }
        }

        /// <summary>
        /// SM serial number
        /// </summary>
        public string SerialNumber
        {
            get
            {
                // Returns an empty string when the configuration is not loaded or has no
                // SerialNumber element. The resulting NullReferenceException is caught and logged.
                string RetVal = "";
                try
                {
                    XmlNode xmlSettings = config.DocumentElement;
                    RetVal = xmlSettings["SerialNumber"].InnerText;
                }
                catch (Exception ex)
                {
                    TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SerialNumber");
                }
                return RetVal;
            }
        }

        /// <summary>
        /// SM Software version
        /// </summary>
        public string SoftwareVersion
        {
            get
            {
                string RetVal = "";
                try
                {
                    XmlNode xmlSettings = config.DocumentElement;
                    RetVal = xmlSettings["FirmwareVersion"].InnerText;
                }
                catch (Exception ex)
                {
                    TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SoftwareVersion");
                }
                return RetVal;
            }
        }

        /// <summary>
        /// type of instrument like SM, FD, Columnn heater....
        /// Use this property when localizing. Do NOT use string Identification methods (IndexOf(), LastIndexOf() etc).
        /// </summary>
        public string InstrumentType
        {
            get
            {
                // Requires the "name#serial" form. An id with no '#' or a leading '#' returns
                // null.
                int index = smID.IndexOf( '#' );
                if ( index > 0 )
                    return smID.Substring( 0, index );
                else
                    return null;
            }
        }

        /// <summary>
        /// Rank for the autosampler. 
        /// </summary>
        public int Rank
        {
            get
            {
                return rank;
            }
            set
            {
                rank = value;
            }
        }

        public void SetWeakWashValve(bool onoff)
        {
            try
            {
                serverLib.IDiag.DiagCommand(4, 3, (onoff ? 1 : 0), 0, "");
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetWeakWashValve");
            }
        }

        public bool GetCalibrateSystemVolTestResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetCalibrateSystemVolTestResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetCalibrateSystemVolTestResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        public bool GetCalibrateTrayResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetCalibrateTrayResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetCalibrateTrayResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        public bool StartXYCalibration()
        {
            bool success = true;
            try
            {
                serverLib.IDiag.StartXYCalibration();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.StartXYCalibration");
                success = false;
            }
            return success;
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// This method allows the tool to set sample chamber temperature in autosampler.
        /// We will use this method for asset protection test in SIVSE.
        /// </summary>
        public void SetSampleTemp(bool on, float temp)
        {
            try
            {
                serverLib.IDiag.SetSampleTemp(Convert.ToSByte(on), temp);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetSampleTemp");
            }
        }

        public void SetBothLights(bool on)
        {
            try
            {
                serverLib.IDiag.SetBothLights(Convert.ToSByte(on));
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetBothLights");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// This method allows the tool to wash the needle in autosampler.
        /// We will use this method for troubleshooting sample injector seal test in SIVSE.
        /// </summary>
        /// <param name="strongWashVolUl">Volume of strong wash to use (in microliters)</param>
        /// <param name="weakWashVolUl">Volume of weak wash to use (in microliters)</param>
        public void WashNeedle(float strongWashVolUl, float weakWashVolUl)
        {
            try
            {
                serverLib.IDiag.WashNeedle(strongWashVolUl, weakWashVolUl);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.WashNeedle");
            }
        }

        public void ResetAutosampler()
        {
            try
            {
                // Clears the cached presence and range flags before the reset so the properties
                // re-read the configuration reloaded below. The Trizaic and ProductID caches are
                // not cleared here.
                hasColumnHtrPresenceBeenDetermined = false;
                hasMinColumnHtrTempBeenDetermined = false;
                hasMaxColumnHtrTempBeenDetermined = false;
                hasSampleHtrCoolerPresenceBeenDetermined = false;
                serverLib.IDiag.ResetInstrument();
                GetAutoSamplerConfigurationDetailAndLoadXml();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.ResetAutosampler");
            }
        }

        public void ResetInstrument()
        {
            ResetAutosampler();
        }

        public void EnableBothLeakDetectors(bool enable)
        {
            try
            {
                serverLib.IDiag.EnableBothLeakDetectors(Convert.ToSByte(enable));
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, 
                              "RemoteSM.EnableBothLeakDetectors");
            }
        }

        public bool GetTestBackPressRegResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetTestBackPressRegResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetTestBackPressRegResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the designated motor in autosampler from one position to another.
        /// We will use this method for tray calibration in SIVSE.
        /// </summary>
        public void ShuttleMotorMoveDiag(MotorLocations location)
        {
            switch (location)
            {
                case MotorLocations.MHome:
                    this.ShuttleMotorMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME);
                    break;
                case MotorLocations.MAway:
                    this.ShuttleMotorMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY);
                    break;
            }
        }

         /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the designated motor in autosampler from one position to another.
        /// We will use this method for tray calibration in SIVSE.
        /// </summary>
        public void ShuttleMotorMoveDiag(ServerLibEnum.MotorLocations location)
        {
            try
            {
                serverLib.IDiag.ShuttleMotorMoveDiag((int)location);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.ShuttleMotorMoveDiag");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// This method allows the tool to set column and sample chamber temperatures in autosampler.
        /// We will use this method for Demo application in SIVSE.
        /// </summary>
        public void SetTemperature(string columnSet, string sampleSet)
        {
            try
            {
                string filenameRoot = identityInfo.FilenameRoot;
                string offText = ConsoleTextBox.OffText;

                if(HasColumnHeater)
                {
                    // The off text is compared case-insensitively. Any other text is parsed as a
                    // number, and a value of zero also turns the heater off.
                    if (offText.ToUpper() == columnSet.ToUpper())
                    {
                        serverLib.IDiag.SetColumnTemp(Convert.ToSByte(false), 0.0f);
                    }
                    else
                    {
                        // This first parse uses the current culture, but the setpoint sent below
                        // is parsed with AcquityResources.NumericFormat. Text that fails either
                        // parse aborts the rest of the method, sample temperature included.
                        float floatVal = Convert.ToSingle(columnSet);
                        if (floatVal == 0.0f)
                        {
                            serverLib.IDiag.SetColumnTemp(Convert.ToSByte(false), 0.0f);
                        }
                        else
                            serverLib.IDiag.SetColumnTemp(Convert.ToSByte(true),
                                                          Convert.ToSingle(columnSet, AcquityResources.NumericFormat));
                    }
                }

                // The column setting is applied first. A parse failure there skips the sample
                // setting, because both share one try block.
                if (HasSampleHeaterCooler)
                {
                    if (offText.ToUpper() == sampleSet.ToUpper())
                    {
                        serverLib.IDiag.SetSampleTemp(Convert.ToSByte(false), 0.0f);
                    }
                    else
                    {
                        float floatVal2 = Convert.ToSingle(sampleSet);
                        if (floatVal2 == 0.0f)
                        {
                            serverLib.IDiag.SetSampleTemp(Convert.ToSByte(false), 0.0f);
                        }
                        else
                            serverLib.IDiag.SetSampleTemp(Convert.ToSByte(true),
                                                          Convert.ToSingle(sampleSet, AcquityResources.NumericFormat));
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex, "Error in RemoteSM.SetTemperature");
            }
        }

        public bool GetCalibrateSealResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetCalibrateSealResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetCalibrateSealResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        public bool GetHeaterCoolerUserCheckResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetHeaterCoolerUserCheckResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetHeaterCoolerUserCheckResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        public bool GetHeaterCoolerServDiagTestResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetHeaterCoolerServDiagTestResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write ( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetHeaterCoolerServDiagTestResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        public void TurnLightOn(bool sw)
        {
            try
            {
                serverLib.IDiag.TurnLightOn(Convert.ToSByte(sw));

                // Since we have written the ICSConfig.xml have it reflect here
                GetAutoSamplerConfigurationDetailAndLoadXml();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.TurnLightOn");
            }
        }

        public bool GetNeedleSealReadinessResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetNeedleSealReadinessResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetNeedleSealReadinessResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        public bool GetTestNeedleSealResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetTestNeedleSealResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetTestNeedleSealResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        public bool GetCalibrateZResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetCalibrateZResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetCalibrateZResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        public void ChangeNeedle()
        {
            try
            {
                serverLib.IDiag.ChangeNeedle();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.ChangeNeedle");
            }
        }

        public void ChangeSeal()
        {
            try
            {
                serverLib.IDiag.ChangeSeal();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.ChangeSeal");
            }
        }

        public void DisableMotors()
        {
            try
            {
                serverLib.IDiag.DisableMotors();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.DisableMotors");
            }
        }

        public void ParkInjectValve()
        {
            try
            {
                serverLib.IDiag.ParkInjectValve();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.ParkInjectValve");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the designated motor in autosampler from one position to another.
        /// We will use this method for loop overfill test (LOFT) and tray calibration in SIVSE.
        /// </summary>
        public void WashSyrMotorMoveDiag(MotorLocations location)
        {
            switch (location)
            {
                case MotorLocations.MHome:
                    this.WashSyrMotorMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME);
                    break;
                case MotorLocations.MAway:
                    this.WashSyrMotorMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY);
                    break;
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the designated motor in autosampler from one position to another.
        /// We will use this method for loop overfill test (LOFT) and tray calibration in SIVSE.
        /// </summary>
        public void WashSyrMotorMoveDiag(ServerLibEnum.MotorLocations location)
        {
            try
            {
                serverLib.IDiag.WashSyrMotorMoveDiag((int)location);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.WashSyrMotorMoveDiag");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to perform the needle dynamic diagnotic in autosampler.
        /// </summary>
        public bool DynamicTestSampleSyr()
        {
            bool success = true;
            try
            {
                serverLib.IDiag.DynamicTestSampleSyr();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.DynamicTestSampleSyr");
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Inform the ICS about the size of the Needle. This will determine how much we need to underfill while using
        /// the needle. This call is used in LoopOverFillVol() and QualityCheckVol () calls.
        /// </summary>
        /// <param name="sizeMicroL">Size of needle</param>
        public void SetNeedleSize(float sizeMicroL)
        {
            try
            {
                serverLib.IDiag.SetNeedleSize(sizeMicroL);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetNeedleSize");
            }
        }

        /// <summary>
        /// Inform the ICS about the type of the Needle.
        /// </summary>
        /// <param name="type">Type of needle</param>
        public void SetNeedleType(NeedleType type)
        {
            switch (type)
            {
                case NeedleType.PEEKsil:
                    this.SetNeedleType(ServerLibEnum.NeedleType.TYPE_PEEKSIL);
                    break;
                case NeedleType.PEEK:
                    this.SetNeedleType(ServerLibEnum.NeedleType.TYPE_PEEK);
                    break;
                case NeedleType.StainlessSteel:
                    this.SetNeedleType(ServerLibEnum.NeedleType.TYPE_STAINLESS_STEEL_1);
                    break;
            }
        }

        /// <summary>
        /// Inform the ICS about the type of the Needle.
        /// </summary>
        /// <param name="type">Type of needle</param>
        public void SetNeedleType(ServerLibEnum.NeedleType type)
        {
            try
            {
                serverLib.IDiag.SetNeedleType((int)type);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetNeedleType");
            }
        }

        public bool GetLeakDetectorCalibResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetLeakDetectorCalibResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetLeakDetectorCalibResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        public bool GetDynamicTestWashSyrResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetDynamicTestWashSyrResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetDynamicTestWashSyrResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        public void EnableSampManLeakDetector(bool enable)
        {
            try
            {
                serverLib.IDiag.EnableSampManLeakDetector(Convert.ToSByte(enable));
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.EnableSampManLeakDetector");
            }
        }

        public bool GetSampleManagerCharacterizationResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetSampleManagerCharacterizationResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, 
                              "RemoteSM.GetSampleManagerCharacterizationResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Inform the ICS about the size of the Injection Loop. This will determine how much we need to overfill while
        /// using the Loops. This call is used in LoopOverFillVol() and QualityCheckVol () calls.
        /// </summary>
        /// <param name="sizeMicroL">Size of loop</param>
        public void SetLoopSize(float sizeMicroL)
        {
            try
            {
                serverLib.IDiag.SetLoopSize(sizeMicroL);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetLoopSize");
            }
        }
        
        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the designated motor in autosampler from one position to another.
        /// We will use this method for troubleshooting sample injector seal test in SIVSE.
        /// </summary>
        public void XMoveDiag(XAxisLocations location)
        {
            switch (location)
            {
                case XAxisLocations.XHome:
                    this.XMoveDiag(ServerLibEnum.XAxisLocations.RMT_XHOME);
                    break;
                case XAxisLocations.XAway:
                    this.XMoveDiag(ServerLibEnum.XAxisLocations.RMT_XAWAY);
                    break;
                case XAxisLocations.XReference:
                    this.XMoveDiag(ServerLibEnum.XAxisLocations.RMT_XREF);
                    break;
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the designated motor in autosampler from one position to another.
        /// We will use this method for troubleshooting sample injector seal test in SIVSE.
        /// </summary>
        public void XMoveDiag(ServerLibEnum.XAxisLocations location)
        {
            try
            {
                serverLib.IDiag.XMoveDiag((int)location);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.XMoveDiag");
            }
        }

        public void StartZCalibration()
        {
            try
            {
                serverLib.IDiag.StartZCalibration();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.StartZCalibration");
            }
        }

        public void JogForCalibrateZ(float mmToMove)
        {
            try
            {
                serverLib.IDiag.JogForCalibrateZ(mmToMove);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.JogForCalibrateZ");
            }
        }

        public void CalibrateXY()
        {
            try
            {
                serverLib.IDiag.CalibrateXY();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.CalibrateXY");
            }
        }

        public bool GetCalibrateXYZpResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetCalibrateXYZpResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, 
                             "RemoteSM.GetCalibrateXYZpResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        public void SetInjCnt(int count)
        {
            try
            {
                serverLib.IDiag.SetInjCnt(count);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetInjCnt");
            }
        }

        public void SetWashSelectValve(bool onoff)
        {
            try
            {
                serverLib.IDiag.DiagCommand(4, 2, (onoff ? 1 : 0), 0, "");
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetWashSelectValve");
            }
        }

        /// <summary>
        /// Sets the sample syringe valve to the specified position.
        /// </summary>
        /// <param name="position">SSV position to set.</param>
        public void SetSampleSyringeValvePosition(SampleSyringeValvePosition position)
        {
            switch (position)
            {
                case SampleSyringeValvePosition.Needle:
                    this.SetSampleSyringeValvePosition(ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_NEEDLE);
                    break;
                case SampleSyringeValvePosition.Fill:
                    this.SetSampleSyringeValvePosition(ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_FILL);
                    break;
                case SampleSyringeValvePosition.Bypass:
                    this.SetSampleSyringeValvePosition(ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_BYPASS);
                    break;
                case SampleSyringeValvePosition.Error:
                    this.SetSampleSyringeValvePosition(ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_ERROR);
                    break;
            }
        }

        /// <summary>
        /// Sets the sample syringe valve to the specified position.
        /// </summary>
        /// <param name="position">SSV position to set.</param>
        public void SetSampleSyringeValvePosition(ServerLibEnum.SampleSyringeValvePosition position)
        {
            try
            {
                serverLib.IDiag.SetSampleSyringeValvePosition((int)position);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetSampleSyringeValvePosition");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the designated motor in autosampler from one position to another.
        /// We will use this method for loop overfill test (LOFT) in SIVSE.
        /// </summary>
        public void YMoveDiag(MotorLocations location)
        {
            switch (location)
            {
                case MotorLocations.MHome:
                    this.YMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME);
                    break;
                case MotorLocations.MAway:
                    this.YMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY);
                    break;
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the designated motor in autosampler from one position to another.
        /// We will use this method for loop overfill test (LOFT) in SIVSE.
        /// </summary>
        public void YMoveDiag(ServerLibEnum.MotorLocations location)
        {
            try
            {
                serverLib.IDiag.YMoveDiag((int)location);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.YMoveDiag");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the designated motor in autosampler from one position to another.
        /// We will use this method for loop overfill test (LOFT) in SIVSE.
        /// </summary>
        public void ZMoveDiag(MotorLocations location)
        {
            switch (location)
            {
                case MotorLocations.MHome:
                    this.ZMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME);
                    break;
                case MotorLocations.MAway:
                    this.ZMoveDiag(ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY);
                    break;
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to move the designated motor in autosampler from one position to another.
        /// We will use this method for loop overfill test (LOFT) in SIVSE.
        /// </summary>
        public void ZMoveDiag(ServerLibEnum.MotorLocations location)
        {
            try
            {
                serverLib.IDiag.ZMoveDiag((int)location);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.ZMoveDiag");
            }
        }

        public void SetSampSyrSize(SampleSyringeSizes size)
        {
            switch (size)
            {
                case SampleSyringeSizes.SS250uL:
                    this.SetSampSyrSize(ServerLibEnum.SampleSyringeSizes.Sm250uL);
                    break;
                case SampleSyringeSizes.SS1000uL:
                    this.SetSampSyrSize(ServerLibEnum.SampleSyringeSizes.Sm1000uL);
                    break;
                case SampleSyringeSizes.SS5000uL:
                    this.SetSampSyrSize(ServerLibEnum.SampleSyringeSizes.Sm5000uL);
                    break;
                case SampleSyringeSizes.SS50uL:
                    this.SetSampSyrSize(ServerLibEnum.SampleSyringeSizes.Sm50uL);
                    break;
                case SampleSyringeSizes.SS100uL:
                    this.SetSampSyrSize(ServerLibEnum.SampleSyringeSizes.Sm100uL);
                    break;
                case SampleSyringeSizes.SS2500uL:
                    this.SetSampSyrSize(ServerLibEnum.SampleSyringeSizes.Sm2500uL);
                    break;
                case SampleSyringeSizes.SS25uL:
                    this.SetSampSyrSize(ServerLibEnum.SampleSyringeSizes.Sm25uL);
                    break;
                case SampleSyringeSizes.SS500uL:
                    this.SetSampSyrSize(ServerLibEnum.SampleSyringeSizes.Sm500uL);
                    break;
                case SampleSyringeSizes.SS12_5uL:
                    this.SetSampSyrSize(ServerLibEnum.SampleSyringeSizes.Sm12_5uL);
                    break;
            }
        }

        public void SetSampSyrSize(ServerLibEnum.SampleSyringeSizes size)
        {
            try
            {
                serverLib.IDiag.SetSampSyrSize((int)size);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetSampSyrSize");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// This method allows the tool to calibrate system volume in autosampler.
        /// We will use this method for DacDirect Characterization in SIVSE.
        /// </summary>
        /// <param name="numRepeats">Number of repeats</param>
        public void CalibrateSystemVol(int numRepeats)
        {
            try
            {
                serverLib.IDiag.CalibrateSystemVol(numRepeats);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.CalibrateSystemVol");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// This method allows the tool to calibrate tray (Dry run) in autosampler.
        /// We will use this method for tray calibration in SIVSE (except the 'ready to start' step).
        /// </summary>
        /// <param name="stepNumber">0=“When tray is positioned beyond SENSOR. <br></br>
        /// 1=When the tray is positioned in the middle of the range. <br></br>
        /// 2=When the tray is positioned within the range of the SENSOR.</param>
        public void CalibrateTray(int stepNumber)
        {
            try
            {
                serverLib.IDiag.CalibrateTray(stepNumber);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.CalibrateTray");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// It allows the tools to perform the Sample Manager Characterization in autosampler.
        /// </summary>
        public bool SampleManagerCharacterization()
        {
            bool success = true;
            try
            {
                serverLib.IDiag.SampleManagerCharacterization();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, 
                              "RemoteSM.SampleManagerCharacterization");
                success = false;
            }
            return success;
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// This method allows the tool to calibrate tray seal in SIVSE.
        /// We will use this method for sample Tray Seal Calibration Test in SIVSE.
        /// </summary>
        public bool CalibrateSeal()
        {
            bool success = true;
            try
            {
                serverLib.IDiag.CalibrateSeal();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, 
                              "RemoteSM.CalibrateSeal");
                success = false;
            }
            return success;
        }

        public void HeaterCoolerUserCheck()
        {
            try
            {
                serverLib.IDiag.HeaterCoolerUserCheck();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.HeaterCoolerUserCheck");
            }
        }

        public void HeaterCoolerServDiagTest()
        {
            try
            {
                serverLib.IDiag.HeaterCoolerServDiagTest();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.HeaterCoolerServDiagTest");
            }
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// This method allows the tool to perform the needle seal readiness test on the autosampler.
        /// </summary>
        public bool NeedleSealReadinessTest()
        {
            bool success = true;
            try
            {
                serverLib.IDiag.NeedleSealReadinessTest();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.NeedleSealReadinessTest");
                success = false;
            }
            return success;
        }

        public void ChangeSampleSyringe()
        {
            try
            {
                serverLib.IDiag.ChangeSampleSyringe();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.ChangeSampleSyringe");
            }
        }

        public bool GetDynamicTestSampleSyrResults(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetDynamicTestSampleSyrResults(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetDynamicTestSampleSyrResults");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        public bool StaticTestSampleSyr()
        {
            bool success = true;
            try
            {
                serverLib.IDiag.StaticTestSampleSyr();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.StaticTestSampleSyr");
                success = false;
            }
            return success;
        }

        public bool StaticTestWashSyr()
        {
            bool success = true;
            try
            {
                serverLib.IDiag.StaticTestWashSyr();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.StaticTestWashSyr");
                success = false;
            }
            return success;
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// This method allows the tool to test needle seal in SIVSE.
        /// We will use this method for needle seal calibration test in SIVSE.
        /// </summary>
        public bool TestNeedleSeal()
        {
            bool success = true;
            try
            {
                serverLib.IDiag.TestNeedleSeal();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.TestNeedleSeal");
                success = false;
            }
            return success;
        }

        /// <summary>
        /// This method was requested by System Interrogator and Verification Software Engineering’s
        /// Test Implementer (TI) a.k.a. the 'playback' tool for SIVSE.
        /// This method allows the tool to test static needle seal in SIVSE.
        /// We will use this method for asset protection test in SIVSE.
        /// </summary>
        public bool TestStaticNeedleSeal()
        {
            bool success = true;
            try
            {
                serverLib.IDiag.TestStaticNeedleSeal();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.TestStaticNeedleSeal");
                success = false;
            }
            return success;
        }

        public void EnableColumnLeakDetector(bool enable)
        {
            try
            {
                serverLib.IDiag.EnableColumnLeakDetector(Convert.ToSByte(enable));
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, 
                              "RemoteSM.EnableColumnLeakDetector");
            }
        }

        public void CalibrateSampManLeakDetector()
        {
            try
            {
                serverLib.IDiag.CalibrateSampManLeakDetector();
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, 
                              "RemoteSM.CalibrateSampManLeakDetector");
            }
        }

        public void Defrost(bool sampleManager, bool elevator, float defrostTime)
        {
            try
            {
                serverLib.IDiag.Defrost(Convert.ToSByte(sampleManager), Convert.ToSByte(elevator), defrostTime);
            }
            catch(Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.Defrost");
            }
        }

        public void VisualID(int seconds)
        {
            try
            {
                serverLib.IDiag.VisualID(seconds);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.VisualID");
            }
        }

        public void SetPreheater(ServerLibEnum.PreheaterSet setting)
        {
            try
            {
                serverLib.IDiag.SetPreheater((int)setting);

                // Since we have written the ICSConfig.xml, we have to have it reflect here.
                GetAutoSamplerConfigurationDetailAndLoadXml();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetPreheater");
            }
        }

        public string AutosamplerStatusXml
        {
            get
            {
                try
                {
                    // Uses the cached status and asks the instrument only when nothing is cached
                    // yet. Any failure clears the cache, so the next read tries again.
                    if (autoStatusXml == null)
                    {
                        sbyte instrumentStatus;
                        _InstrStatus newIcsStatus = _InstrStatus.InstrStatus_ACTIVE;
                        iSMInstr.GetStatusDetail(out newIcsStatus, out instrumentStatus, out autoStatusXml);
                    }
                }
                catch (Exception)
                {
                    autoStatusXml = null;
                }
                return autoStatusXml;
            }
            set
            {
                autoStatusXml = value;
            }
        }

        public string SmartColumnManufacturingData
        {
            get
            {
                // Every smart column call locks on this object so reads and writes to the column
                // chip do not interleave.
                lock (this)
                {
                    string data = string.Empty;
                    try
                    {
                        if (serverLib.IDiag != null)
                        {
                            // Selector 1 is manufacturing data, 2 is summary data and 3 is sample
                            // set and comment data, matching the three properties.
                            serverLib.IDiag.SCReadData(1, out data);
                        }
                    }
                    catch
                    {
                        data = string.Empty;
                    }
                    return data;
                }
            }
        }

        public void SetSmartColumnInjectionCountThreshold( int injections)
        {
            lock (this)
            {
                try
                {
                    if (serverLib.IDiag != null)
                    {
                        serverLib.IDiag.SCSetInjCntThreshold(injections);
                    }
                }
                catch
                {
                }
            }
        }

        public byte[] ReadSmartColumnManufacturingDataFile()
        {
            lock (this)
            {
                try
                {
                    if (serverLib.IDiag != null)
                    {
                        // get tmp directory
                        string tmpDirPath = Path.GetTempPath();
                        // Fixed file name in the temp folder. Concurrent callers in other
                        // processes would share it, and within this process the lock serializes
                        // access.
                        string tmpChipfilePath = Path.Combine(tmpDirPath, "columnServer.zip");

                        // now read the new cryptic file into the temp directory
                        serverLib.IDiag.SCReadFile(tmpChipfilePath);

                        // and convert it to a byte array for transfering over the remote boundary
                        byte[] chipData = null;
                        using (FileStream fs = new FileStream(tmpChipfilePath, FileMode.Open, FileAccess.Read))
                        {
                            chipData = new byte[fs.Length];
                            // A single Read call is assumed to fill the buffer.
                            fs.Read(chipData, 0, chipData.Length);
                        }

                        return chipData;
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.WriteException(ex, "RemoteSM.ReadSmartColumnManufacturingDataFile");
                }

                // error condition, return a 0 length chip file
                return new byte[0];
            }
        }

        public string SmartColumnSummaryData
        {
            get
            {
                lock (this)
                {
                    string data = string.Empty;
                    try
                    {
                        if (serverLib.IDiag != null)
                        {
                            serverLib.IDiag.SCReadData(2, out data);
                        }
                    }
                    catch
                    {
                        data = string.Empty;
                    }
                    return data;
                }
            }
        }

        public string SmartColumnSampleSetAndCommentData
        {
            get
            {
                lock (this)
                {
                    string data = string.Empty;
                    try
                    {
                        if (serverLib.IDiag != null)
                        {
                            serverLib.IDiag.SCReadData(3, out data);
                        }
                    }
                    catch
                    {
                        data = string.Empty;
                    }
                    return data;
                }
            }
        }

        public void SetSmartColumnUserComment(string comment)
        {
            lock (this)
            {
                try
                {
                    if (serverLib.IDiag != null)
                    {
                        serverLib.IDiag.SCSetUserComment(comment);
                    }
                }
                catch
                {
                }
            }
        }

		public void GetSmartColumnUserComment(out string comment)
		{
			lock (this)
			{
			comment = string.Empty;
			try
			{
			    serverLib.IDiag.SCGetUserComment(out comment);
			}
			catch (Exception ex)
			{
			    TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetSmartColumnUserComment");
			}
			}
		}

        public void SetSwitchState(ServerLibEnum.SMSwitches sw, bool bOn)
        {
            try
            {
                serverLib.IDiag.SetSwitchState((int)sw, Convert.ToSByte(bOn));
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetSwitchState");
            }
        }

        public bool GetDiagnosticData(out string resultsXml)
        {
            bool success = true;
            try
            {
                serverLib.IDiag.GetDiagnosticData(out resultsXml);
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetDiagnosticData");
                resultsXml = null;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// gets the autosampler diagnostic data
        /// </summary>
        public bool GetDiagnosticXmlData(out string resultsXml)
        {
            return this.GetDiagnosticData(out resultsXml);
        }

        /// <summary>
        /// Is it Online
        /// </summary>
        public bool IsOnLine
        {
            get
            {
                // Online unless the last reported state is NOTFOUND. Before any status event
                // arrives, the state is null and this returns true.
                return autoIcsStatus != "InstrStatus_NOTFOUND";
            }
        }

        /// <summary>
        /// Is exclusively owned by a client
        /// </summary>
        public bool IsExclusive
        {
            get
            {
                return isExclusive;
            }
        }

        /// <summary>
        /// Is available to take acquisition
        /// </summary>
        public bool IsAvailable
        {
            get
            {
                return IsOnLine && !isExclusive && !isInitializing;
            }
        }

        /// <summary>
        /// Is in IDLE state
        /// </summary>
        public bool IsIdle
        {
            get
            {
                return isIdle;
            }
        }

        /// <summary>
        /// Is in ERROR state
        /// </summary>
        public bool IsError
        {
            get
            {
                return isError;
            }
        }

        /// <summary>
        /// returns the entire xml formatted status
        /// </summary>
        public string StatusXml
        {
            get
            {
                return AutosamplerStatusXml;
            }
        }

        /// <summary>
        /// returns the entire xml formatted config of the autosampler
        /// </summary>
        public string ConfigurationXml
        {
            get
            {
                return AutosamplerConfig;
            }
        }

        /// <summary>
        /// Returns the role of the SM
        /// </summary>
        public SystemRole Role
        {
            get
            {
                // Always reports the same role, whatever the RoleID or RoleIndex values.
                return SystemRole.NS_ROLE_SL;
            }
        }

        /// <summary>
        /// Is it injecting
        /// </summary>
        public bool IsInjectionRunning
        {
            get
            {
                return isInjectionRunning;
            }
        }

        /// <summary>
        /// Get the labware configuration of detector or tray
        /// </summary>
        public string BedLayout
        {
            get
            {
                string bedLayout = null;

                // Returns null, and ignores writes, when the bound instrument does not implement
                // IAutoSampler.
                if (AutosamplerInterface != null)
                    AutosamplerInterface.GetBedLayout(out bedLayout);

                return bedLayout;
            }
            set
            {
                if (AutosamplerInterface != null)
                    AutosamplerInterface.SetBedLayout(value);
            }
        }

        /// <summary>
        /// Toggle the Warn on missing Vial feature
        /// </summary>
        public void WarnOnMissingVial(bool sw)
        {
            // No diagnostics interface means no change and no config reload. Exceptions here are
            // not caught.
            if (serverLib.IDiag != null)
            {
                serverLib.IDiag.WarnOnMissingVial(Convert.ToSByte(sw));

                // Since we wrote the ICSValues.xml also make it update the current autosampler config
                GetAutoSamplerConfigurationDetailAndLoadXml();
            }
        }

        /// <summary>
        /// Toggle the Warn on missing ECORD feature
        /// </summary>
        /// <param name="sw">true if feature is ON, false if off</param>
        public void RequireEcord(bool sw)
        {
            if (serverLib.IDiag != null)
            {
                serverLib.IDiag.RequireEcord(Convert.ToSByte(sw));

                // Since we wrote the ICSConfig.xml refresh the current local config
                GetAutoSamplerConfigurationDetailAndLoadXml();
            }
        }

        /// <summary>
        /// Toggle AutoDefrost ON or OFF.
        /// </summary>
        /// <param name="sw">true if we want to turn it ON, false if off</param>
        public void EnableAutoDefrost(bool sw)
        {
            if (serverLib.IDiag != null)
            {
                serverLib.IDiag.EnableAutoDefrost(Convert.ToSByte(sw));
                // Since we wrote the ICSConfig.xml refresh the current local config
                GetAutoSamplerConfigurationDetailAndLoadXml();
            }
        }

        /// <summary>
        /// Returns whether or not it has the Trizaic
        /// </summary>
        /// <returns>true if it has the Trizaic</returns>
        public bool HasTrizaic
        {
            get
            {
                try
                {
                    string debugXml = Globals.DebugScanXml;
                    // With debug scan XML present, the result always comes from that XML and
                    // ignores the cache. The config path stops re-reading only after the element
                    // has been found once.
                    if (debugXml != null)
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.LoadXml(debugXml);
                        XmlNode node = xml.DocumentElement.SelectSingleNode("//Instrument[Name='Trizaic']");
                        if (node != null)
                        {
                            hasTrizaic = (node["Enabled"].InnerText == "true");
                        }
                        else
                            hasTrizaic = false;
                    }
                    else
                    {
                        if (!hasTrizaicPresenceBeenDetermined)
                        {
                            // Throws if no configuration is loaded yet. The catch then reports
                            // false without setting the cache flag.
                            XmlNode configNode = config.DocumentElement["Trizaic"];
                            if (configNode != null)
                            {
                                hasTrizaic = Convert.ToBoolean(configNode.InnerText);
                                hasTrizaicPresenceBeenDetermined = true;
                            }
                            else
                                hasTrizaic = false;
                        }
                    }
                }
                catch (Exception exc)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + exc.Message, "RemoteSM.HasTrizaic");
                    hasTrizaic = false;
                }

                return hasTrizaic;
            }
        }

        /// <summary>
        /// Returns whether or not the Trizaic is connected (only valid if HasTrizaic is true)
        /// </summary>
        /// <returns>true if the Trizaic is connected</returns>
        public bool IsTrizaicChipConnected
        {
            get { return isTrizaicChipConnected; }
        }

        /// <summary>
        /// Gets the sample temperature min setting
        /// </summary>
        public virtual float MinSampleTemp
        {
            get { return 4.0f; }
        }

        /// <summary>
        /// Gets the sample temperature max setting
        /// </summary>
        public virtual float MaxSampleTemp
        {
            get { return 40.0f; }
        }

        #endregion

        #endregion

        /// <summary>
        /// Get the AutoSampler Configuration from ICS and load it
        /// </summary>
        protected void GetAutoSamplerConfigurationDetailAndLoadXml()
        {
            string compressedConfigurationDetail = "";
            // Instruments that support IConsoleSupport return the detailed configuration. Others
            // fall back to the basic one.
            IConsoleSupport iSMConsole = iSMInstr as IConsoleSupport;
            if (iSMConsole != null)
                iSMConsole.GetConfigurationDetail(out compressedConfigurationDetail);
            else
                iSMInstr.GetConfiguration(out compressedConfigurationDetail);

            this.AutosamplerConfig = this.Decompress(compressedConfigurationDetail);
            // The loaded document stays in config and serves every presence and range property.
            // LoadXml throws when decompression produced an empty string.
            config.LoadXml(this.AutosamplerConfig);
        }

        /// <summary>
        /// Return True Autosampler has no Hardware 
        /// </summary>
        private bool AutosamplerHasNoHardware
        {
            get
            {
                if (iSMInstr == null)
                    return false;

                if (autosamplerHardware == -1)
                {
                    // Defaults to "has hardware" before the lookup, so a missing key or a failed
                    // read never reports no hardware.
                    autosamplerHardware = 1;
                    try
                    {
                        string rKeyName = string.Format("Software\\Talrelor\\Instruments\\{0}\\Configurations\\{1}",
                                                        identityInfo.InstrumentType, smID);
                        using (RegistryKey rKey = Registry.LocalMachine.OpenSubKey(rKeyName, false))
                        {
                            if (rKey != null)
                            {
                                // The cast assumes a DWORD value. Any other registry type throws
                                // and leaves the default of 1.
                                int hardware = (int) rKey.GetValue("Hardware", 1);
                                autosamplerHardware = (hardware == 0 ? 0 : 1);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // Return status of disable
                return (autosamplerHardware == 0);
            }
        }

        /// <summary>
        /// Helper to auto sampler Status
        /// </summary>
        private void smServer_OnStatusDetail(string currentState, string statusDetail)
        {
            // Caches the raw state and detail first, so StatusXml serves the newest text even if
            // parsing below fails.
            AutosamplerIcsStatus = currentState;
            AutosamplerStatusXml = statusDetail;

            try
            {
                if (!string.IsNullOrEmpty(autoStatusXml))
                {
                    XmlDocument xml = new XmlDocument();
                    xml.LoadXml(autoStatusXml);
                    XmlNode node = xml.DocumentElement;

                    string filenameRoot = identityInfo.FilenameRoot;
                    // The flags are compared against localized ICS enumeration strings, not fixed
                    // literals. A missing element throws, and the flags then keep their previous
                    // values.
                    isIdle = (node["State"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tSystemState", "SystemStateIdle_1"));
                    isError = (node["State"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tSystemState", "SystemStateError_5"));
                    isInitializing = (node["State"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tSystemState", "SystemStateInitializing_0"));
                    isExclusive = (node["IsExclusive"].InnerText == "true");
                    // Counts as injecting only when the state is Running and the current function
                    // is the inject function.
                    isInjectionRunning = ((node["State"].InnerText == AcquityResources.GetICSEnumeration(filenameRoot, "tSystemState", "SystemStateRunning_4")) &&
                                          (node["Function"].InnerText == (AcquityResources.GetICSEnumeration(filenameRoot, "tFunction", "Fid_Inject_1001"))));
                }
            }
            catch (Exception ex)
            {
                TraceLog.Write( TraceLevel.Error, "Exception :" + ex.Message, 
                              "RemoteSM.smServer_OnStatusDetail");
            }
        }

        /// <summary>
        /// Returns whether or not it has a sample organizer
        /// </summary>
        /// <returns>true if it has a sample organizer</returns>
        public bool HasElevator
        {
            get
            {
                // Despite the summary text, this reports whether a sample organizer is attached.
                // That is decided by a non-empty organizer serial number.
                string debugXml = Globals.DebugScanXml;
                if (debugXml == null)
                {
                    string serialNumber = "", ipAddress = "";
                    if (!hasGetSampleOrganizerIDBeenCalled)
                        GetSampleOrganizerID(out serialNumber, out ipAddress);
                }
                else
                {
                    XmlDocument xml = new XmlDocument();
                    xml.LoadXml(debugXml);
                    XmlNode node = xml.DocumentElement.SelectSingleNode("//Instrument[Name='ACQUITY Sample Organizer']");
                    if (node != null)
                        SetSampleOrganizerValues(node["SerialNumber"].InnerText, node["Address"].InnerText);
                }
                return hasElevator;
            }
        }

        /// <summary>
        /// Returns whether or not it has the column heater
        /// </summary>
        /// <returns>true if it has a column heater</returns>
        public bool HasColumnHeater
        {
            get
            {
                try
                {
                    string debugXml = Globals.DebugScanXml;
                    if (debugXml != null)
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.LoadXml(debugXml);
                        XmlNode node = xml.DocumentElement.SelectSingleNode("//Instrument[Name='Column Heater']");
                        XmlNode minColColHeatNode = xml.DocumentElement;
                        XmlNode maxColColHeatNode = xml.DocumentElement;
                        if (node != null)
                        {
                            hasColumnHeater = (node["Enabled"].InnerText == "true");
                        }
                        else
                            hasColumnHeater = false;
                    }
                    else
                    {
                        // The config is checked only while presence is undetermined and a
                        // configuration exists. Once found, later config reloads are ignored until
                        // ResetAutosampler clears the flag.
                        if (!hasColumnHtrPresenceBeenDetermined && !string.IsNullOrEmpty(this.AutosamplerConfig))
                        {
                            XmlNode configNode = config.DocumentElement["ColumnHeater"];
                            XmlNode minColHeatTempNode = config.DocumentElement;
                            XmlNode maxColHeatTempNode = config.DocumentElement;
                            if (configNode != null)
                            {
                                hasColumnHeater = Convert.ToBoolean(configNode.InnerText);
                                if (minColHeatTempNode["MinColumnHeaterTemp"] != null)
                                    minColumnHeaterTemp = Convert.ToSingle(minColHeatTempNode["MinColumnHeaterTemp"].InnerText, NumberFormatInfo.InvariantInfo);
                                if (maxColHeatTempNode["MaxColumnHeaterTemp"] != null)
                                    maxColumnHeaterTemp = Convert.ToSingle(maxColHeatTempNode["MaxColumnHeaterTemp"].InnerText, NumberFormatInfo.InvariantInfo);
                                hasColumnHtrPresenceBeenDetermined = true;
                            }
                            else
                                hasColumnHeater = false;
                        }
                    }
                }
                catch (Exception exc)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + exc.Message, "RemoteSM.HasColumnHeater");
                    hasColumnHeater = false;
                }

                return hasColumnHeater;
            }
        }

        /// <summary>
        /// Returns whether or not it has the column preheater
        /// </summary>
        /// <returns>true if it has a column preheater</returns>
        public bool HasPreHeater
        {
            get
            {
                try
                {
                    string debugXml = Globals.DebugScanXml;
                    if (debugXml != null)
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.LoadXml(debugXml);
                        XmlNode node = xml.DocumentElement.SelectSingleNode("//Instrument[Name='PreHeater']");
                        if (node != null)
                        {
                            hasPreHeater = (node["Enabled"].InnerText == "true");
                        }
                        else
                            hasPreHeater = false;
                    }
                    else
                    {
                        // No cache here: presence is re-read from the current config on every
                        // call, so changes from SetPreheater show right away.
                        XmlNode configNode = config.DocumentElement["HasPreheater"];
                        if (configNode != null)
                        {
                            hasPreHeater = Convert.ToBoolean(configNode.InnerText);
                        }
                        else
                            hasPreHeater = false;
                    }
                }
                catch (Exception exc)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + exc.Message, "RemoteSM.HasPreHeater");
                    hasPreHeater = false;
                }

                return hasPreHeater;
            }
        }

        /// <summary>
        /// Returns whether or SampleOrganizerTemp is Enabled or not
        /// </summary>
        /// <returns>true if SampleOrganizerTemp is Enabled</returns>
        public bool HasSampleOrganizerTemp
        {
            get
            {
                try
                {
                    string debugXml = Globals.DebugScanXml;
                    if (debugXml != null)
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.LoadXml(debugXml);
                        XmlNode node = xml.DocumentElement.SelectSingleNode("//Instrument[Name='Sample Organizer Temp']");
                        if (node != null)
                        {
                            hasSampleOrganizerTemp = (node["Enabled"].InnerText == "true");
                        }
                        else
                            hasSampleOrganizerTemp = false;
                    }
                    else
                    {
                        // Reads the Elevator element of the configuration, not a temperature
                        // element.
                        XmlNode configNode = config.DocumentElement["Elevator"];
                        if (configNode != null)
                        {
                            hasSampleOrganizerTemp = Convert.ToBoolean(configNode.InnerText);
                        }
                        else
                            hasSampleOrganizerTemp = false;
                    }
                }
                catch (Exception exc)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + exc.Message,
                                     "RemoteSM.HasSampleOrganizerTemp");
                    hasSampleOrganizerTemp = false;
                }

                return hasSampleOrganizerTemp;
            }
        }

        /// <summary>
        /// Returns whether or AutoDefrost is Supported on not
        /// </summary>
        /// <returns>true if AutoDefrost is Supported</returns>
        public bool HasAutoDefrost
        {
            get
            {
                try
                {
                    string debugXml = Globals.DebugScanXml;
                    if (debugXml != null)
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.LoadXml(debugXml);
                        XmlNode node = xml.DocumentElement.SelectSingleNode("//Instrument[Name='HasAutoDefrost']");
                        if (node != null)
                        {
                            hasAutoDefrost = (node["Enabled"].InnerText == "true");
                        }
                        else
                            hasAutoDefrost = false;
                    }
                    else
                    {
                        XmlNode configNode = config.DocumentElement["HasAutoDefrost"];
                        if (configNode != null)
                        {
                            hasAutoDefrost = Convert.ToBoolean(configNode.InnerText);
                        }
                        else
                            hasAutoDefrost = false;
                    }
                }
                catch (Exception exc)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + exc.Message,
                                     "RemoteSM.HasAutoDefrost");
                    hasAutoDefrost = false;
                }

                return hasAutoDefrost;
            }
        }

        /// <summary>
        /// Gets the column heater min temperature
        /// </summary>
        /// <returns>The min allowable setting</returns>
        public float MinColumnHeaterTemp
        {
            get
            {
                try
                {
                    string debugXml = Globals.DebugScanXml;
                    if (debugXml != null)
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.LoadXml(debugXml);
                        XmlNode node = xml.DocumentElement.SelectSingleNode("//Instrument[Name='Column Heater']");
                        if (node != null)
                            minColumnHeaterTemp = Convert.ToSingle(node["MinColumnHeaterTemp"].InnerText, NumberFormatInfo.InvariantInfo);
                        else
                            minColumnHeaterTemp = 4.0f;
                    }
                    else
                    {
                        if (!hasMinColumnHtrTempBeenDetermined)
                        {
                            XmlNode configNode = config.DocumentElement["MinColumnHeaterTemp"];
                            if (configNode != null)
                            {
                                minColumnHeaterTemp = Convert.ToSingle(configNode.InnerText, NumberFormatInfo.InvariantInfo);
                                hasMinColumnHtrTempBeenDetermined = true;
                            }
                            else
                                minColumnHeaterTemp = 4.0f;
                        }
                    }
                }
                catch (Exception exc)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + exc.Message, "RemoteSM.MinColumnHeaterTemp");
                    minColumnHeaterTemp = 4.0f;
                }

                return minColumnHeaterTemp;
            }
        }

        /// <summary>
        /// Gets the column heater max temperature
        /// </summary>
        /// <returns>The max allowable setting</returns>
        public float MaxColumnHeaterTemp
        {
            get
            {
                try
                {
                    string debugXml = Globals.DebugScanXml;
                    if (debugXml != null)
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.LoadXml(debugXml);
                        XmlNode node = xml.DocumentElement.SelectSingleNode("//Instrument[Name='Column Heater']");
                        if (node != null)
                            maxColumnHeaterTemp = Convert.ToSingle(node["MaxColumnHeaterTemp"].InnerText, NumberFormatInfo.InvariantInfo);
                        else
                            maxColumnHeaterTemp = 65.0f;
                    }
                    else
                    {
                        if (!hasMaxColumnHtrTempBeenDetermined)
                        {
                            XmlNode configNode = config.DocumentElement["MaxColumnHeaterTemp"];
                            if (configNode != null)
                            {
                                maxColumnHeaterTemp = Convert.ToSingle(configNode.InnerText, NumberFormatInfo.InvariantInfo);
                                hasMaxColumnHtrTempBeenDetermined = true;
                            }
                            else
                                maxColumnHeaterTemp = 65.0f;
                        }
                    }
                }
                catch (Exception exc)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + exc.Message, "RemoteSM.MaxColumnHeaterTemp");
                    maxColumnHeaterTemp = 65.0f;
                }

                return maxColumnHeaterTemp;
            }
        }

        /// <summary>
        /// Returns whether or not it has the sample heater/cooler
        /// </summary>
        /// <returns>true if it has a sample heater/cooler</returns>
        public bool HasSampleHeaterCooler
        {
            get
            {
                try
                {
                    string debugXml = Globals.DebugScanXml;
                    if (debugXml != null)
                    {
                        XmlDocument xml = new XmlDocument();
                        xml.LoadXml(debugXml);
                        XmlNode node = xml.DocumentElement.SelectSingleNode("//Instrument[Name='Sample Heater Cooler']");
                        if (node != null)
                            hasSampleHeaterCooler = (node["Enabled"].InnerText == "true");
                        else
                            hasSampleHeaterCooler = false;
                    }
                    else
                    {
                        if (!hasSampleHtrCoolerPresenceBeenDetermined)
                        {
                            XmlNode configNode = config.DocumentElement["SampleHeaterCooler"];
                            if (configNode != null)
                            {
                                hasSampleHeaterCooler = Convert.ToBoolean(configNode.InnerText);
                                hasSampleHtrCoolerPresenceBeenDetermined = true;
                            }
                            else
                                hasSampleHeaterCooler = false;
                        }
                    }
                }
                catch (Exception exc)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + exc.Message, "RemoteSM.HasSampleHeaterCooler");
                    hasSampleHeaterCooler = false;
                }

                return hasSampleHeaterCooler;
            }
        }

        public virtual ServerLibEnum.ProductId ProductID
        {
            get
            {
                try
                {
                    // While the ProductID element is missing, productid keeps its earlier value,
                    // or the enum default when none was set.
                    if (!hasProductIdBeenDetermined)
                    {
                        XmlNode configNode = config.DocumentElement["ProductID"];
                        if (configNode != null)
                        {        
                            String prodID = configNode.InnerText;
                            // Any unrecognized id falls back to SMXYPID and is still cached as
                            // determined.
                            if(prodID.CompareTo("SMXYPID_2") == 0)
                                productid = ServerLibEnum.ProductId.RMT_SM_XY_PID;        
                            else if(prodID.CompareTo("SMXYNano_3") == 0)
                                productid = ServerLibEnum.ProductId.RMT_SM_XY_NANO_PID;
                            else if(prodID.CompareTo("CPSMFL_4") == 0)
                                productid = ServerLibEnum.ProductId.RMT_CPSM_FL_PID;
                            else if(prodID.CompareTo("CPSMDI_5") == 0)
                                productid = ServerLibEnum.ProductId.RMT_CPSM_DI_PID;                            
                            else if(prodID.CompareTo("CPSMBioFL_6") == 0)
                                productid = ServerLibEnum.ProductId.RMT_CPSM_BIO_FL_PID;
                            else if(prodID.CompareTo("CPSMBioDI_7") == 0)
                                productid = ServerLibEnum.ProductId.RMT_CPSM_BIO_DI_PID;
                            else if(prodID.CompareTo("CPSMNanoFL_8") == 0)
                                productid = ServerLibEnum.ProductId.RMT_CPSM_NANO_FL_PID;
                            else if(prodID.CompareTo("SMHDX_9") == 0)
                                productid = ServerLibEnum.ProductId.RMT_SM_HXD_PID;
                            else
                                productid = ServerLibEnum.ProductId.RMT_SM_XY_PID;
                            hasProductIdBeenDetermined = true;
                        }
                        else
                            hasProductIdBeenDetermined = false;
                    }
                }
                catch (Exception exc)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + exc.Message, "RemoteSM.ProductID");
                    hasProductIdBeenDetermined = false;
                }

                return productid;
            }
        }

        public bool IsCPSO()
        {
            bool isCPSO = false;

            XmlNode configNode = config.DocumentElement;
            // Unlike ProductID, this throws if the configuration or its ProductID element is
            // missing.
            String prodID = configNode["ProductID"].InnerText;
 
            // DI variants get the "AcquitySMDI" token and FL variants keep "AcquitySM". Both count
            // as CPSO. Ids not listed keep the current token.
            if((prodID == "CPSMDI_5") || (prodID =="CPSMBioDI_7") || (prodID =="CPSMFL_4") || (prodID =="CPSMBioFL_6"))
            {
                isCPSO = true;
                icsTokenName = "AcquitySMDI";
                if((prodID == "CPSMFL_4") || (prodID =="CPSMBioFL_6"))
                {
                    icsTokenName = "AcquitySM";
                }                                
            }
            else if(prodID == "SMXYPID_2")
            {
              icsTokenName = "AcquitySM";
            }
            else if((prodID == "SMXYNano_3" )|| (prodID =="CPSMNanoFL_8"))
            {
              icsTokenName = "nAcquitySM";  
            }
                
            return isCPSO;
        }

        public void SetSerialNumber(string serialNumber)
        {
            try
            {
                serverLib.IDiag.SetSerialNumber(serialNumber);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteBSM.SetSerialNumber");
            }
        }

        // Write serial number and ip address into eeprom
        // This is used to re-initialize the sample organizer if it changes
        //
        public void SetSampleOrganizerID(string serialNumber, string ipAddress)
        {
            try
            {
                // The local cache is updated before the device write, so the cache reflects the
                // new values even if the write throws.
                SetSampleOrganizerValues(serialNumber, ipAddress);
                serverLib.iElevatorDiagnostics.SetSampleOrganizerID(serialNumber, ipAddress);
                GetAutoSamplerConfigurationDetailAndLoadXml();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetSampleOrganizerID");
            }
        }    

        public void GetSampleOrganizerID(out string serialNumber, out string ipAddress)
        {
            serialNumber = string.Empty;
            ipAddress = string.Empty;
            try
            {
                serverLib.iElevatorDiagnostics.GetSampleOrganizerID(out serialNumber, out ipAddress);
                SetSampleOrganizerValues(serialNumber, ipAddress);
                hasGetSampleOrganizerIDBeenCalled = true;
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetSampleOrganizerID");
            }
        }

        private void SetSampleOrganizerValues(string serialNumber, string ipAddress)
        {
            // An empty serial number means no organizer.
            hasElevator = serialNumber.Length > 0;
            hasSampleOrganizerXml = string.Format("<HasSampleOrganizer><SerialNumber>{0}</SerialNumber><Address>{1}</Address></HasSampleOrganizer>",
                serialNumber, ipAddress);
        }

        public void ConfigureSampleOrganizer()
        {
            try
            {
                serverLib.iElevatorDiagnostics.ConfigureSampleOrganizer();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.ConfigureSampleOrganizer");
            }
        }

        public void GetSampleOrganizerPlate(int plate)
        {
            try
            {
                serverLib.iElevatorDiagnostics.GetSampleOrganizerPlate(plate);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.GetSampleOrganizerPlate");
            }
        }

        public void PutSampleOrganizerPlate()
        {
            try
            {
                serverLib.iElevatorDiagnostics.PutSampleOrganizerPlate(Convert.ToSByte(true));
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.PutSampleOrganizerPlate");
            }
        }

        public void SetSampleOrganizerTemperature(float temperature)
        {
            try
            {
                serverLib.iElevatorDiagnostics.SetSampleOrganizerTemperature(temperature);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetSampleOrganizerTemperature");
            }
        }

        public int[] GetSampleOrganizerWork()
        {
            // Returns an all-zero array, one slot per shelf, 21 in all.
            return new int[NUM_SHELVES];
        }

        public void SetSampleOrganizerWork(int[] list)
        {
        }

        public void MoveSampleOrganizerAxis(SampleOrganizerAxis axis, SampleOrganizerSensor sensor)
        {
            // Unlike the other organizer calls, these two do not catch exceptions, so server
            // errors reach the caller.
            serverLib.iElevatorDiagnostics.MoveSampleOrganizerAxis((int)axis, (int)sensor);
        }

        public void MoveSampleOrganizerZAxis(SampleOrganizerSensor sensor, float millimeters)
        {
            serverLib.iElevatorDiagnostics.MoveSampleOrganizerZAxis((int)sensor, millimeters);
        }

        public string PlateConfig
        {
            get
            {
                string theConfig = string.Empty;
                try
                {
                    // cache this until the next ParseConfigurationDetail, because it's the only way to get here
                    GetAutoSamplerConfigurationDetailAndLoadXml();
                
                    serverLib.iElevatorDiagnostics.GetSampleOrganizerConfiguration(out theConfig);
                }
                catch (Exception ex)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.PlateConfig");
                }
                return theConfig;
            }
        }

        public string PlateStatus
        {
            get
            {
                string theStatus = "";
                try
                {
                    serverLib.iElevatorDiagnostics.GetSampleOrganizerPlateStatus(out theStatus);
                }
                catch (Exception ex)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.PlateStatus");
                }
                return theStatus;
            }
        }

        public void ScanSampleOrganizer(bool validate)
        {
            try
            {
                serverLib.iElevatorDiagnostics.ScanSampleOrganizer(Convert.ToSByte(validate));
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.ScanSampleOrganizer");
            }
        }

        public void SetSampleOrganizerSerialNumber(string sn)
        {
            try
            {
                // new interface to do the job; also, update our cache so we know it.
                serverLib.iElevatorDiagnostics.SetSampleOrganizerSerialNumber(sn);
                GetAutoSamplerConfigurationDetailAndLoadXml();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SetSampleOrganizerSerialNumber");
            }
        }

        public bool DoCommand(string commandXml)
        {
            bool success = false;
            try
            {
                if (commandXml != null)
                {
                    XmlDocument xml = new XmlDocument();
                    // A null resolver stops the parser from fetching external entities or DTDs
                    // named in command text.
                    xml.XmlResolver = null;
                    xml.LoadXml(commandXml);
                    string commandName = xml.DocumentElement.Name;
                    XmlNode commandNode = xml.DocumentElement;

                    // The root element name selects the command. Unknown names, missing child
                    // elements and parse failures all return false.
                    switch (commandName)
                    {
                        case "SetTrappingValvePositionNonDiagnostic":
                            {
                                bool trappingOn = Convert.ToBoolean(commandNode["TrappingOn"].InnerText);
                                SetTrappingValvePositionNonDiagnostic(trappingOn);
                                success = true;
                            }
                            break;
                        case "SetTrappingValvePositionDiagnostic":
                            {
                                int trappingPosition = Convert.ToInt16(commandNode["TrappingPosition"].InnerText);
                                SetTrappingValvePosition(trappingPosition);
                                success = true;
                            }
                            break;
                        case "SetInjectValvePosition":
                            {
                                int injectValvePosition = Convert.ToInt16(commandNode["InjectValvePosition"].InnerText);
                                SetInjectValvePosition((ServerLibEnum.InjectValvePosition)injectValvePosition);
                                success = true;
                            }
                            break;
                        case "Reset":
                            {
                                ResetInstrument();
                                success = true;
                            }
                            break;
                        case "SysPrep":
                            {
                                SysPrep();
                                success = true;
                            }
                            break;
                        case "Startup":
                            {
                                // The whole startup document is forwarded as a diagnostic. success
                                // stays false, so callers see false even when it was sent.
                                RunDiagnostic(commandXml);
                            }
                            break;
                        default:
                            success = false;
                            break;
                    }
                }
            }
            catch (Exception)
            {
                success = false;
            }
            return success;
        }

        public bool DoCommand(string commandXml, out string resultXml)
        {
            bool success = false;
            resultXml = "";
            try
            {
                if (commandXml != null && commandXml.Length > 0)
                {
                    // A bare word is wrapped as an empty element, so "HasSampleOrganizer" becomes
                    // "<HasSampleOrganizer/>".
                    if (commandXml[0] != '<')
                        commandXml = string.Format("<{0}/>", commandXml);
                    XmlDocument xml = new XmlDocument();
                    xml.XmlResolver = null;
                    xml.LoadXml(commandXml);
                    string commandName = xml.DocumentElement.Name;
                    XmlNode commandNode = xml.DocumentElement;

                    switch (commandName)
                    {
                        case "HasSampleOrganizer":
                            {
                                if (!hasGetSampleOrganizerIDBeenCalled)
                                {
                                    string incomingSerialNumber, incomingIpAddress;
                                    GetSampleOrganizerID(out incomingSerialNumber, out incomingIpAddress);
                                }
                                // Reading HasElevator here can also reload organizer values when
                                // debug scan XML is present.
                                success = HasElevator;
                                resultXml = hasSampleOrganizerXml;
                                break;
                            }
                        default:
                            success = false;
                            break;
                    }
                }
            }
            catch (Exception)
            {
                success = false;
            }
            return success;
        }

        public void ResetNVRam()
        {
            try
            {
                serverLib.IDiag.ResetNVRam();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteBSM.ResetNVRam");
            }
        }

        public void ResetSONVRam()
        {
            try
            {
                serverLib.iElevatorDiagnostics.ResetSONVRam();
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.ResetSONVRam");
            }
        }

        public void SOPlateTransfer(int cycles)
        {
            try
            {
                serverLib.iElevatorDiagnostics.SOPlateTransfer(cycles);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SOPlateTransfer");
            }
        }

        public void SOPlateSensor(bool bOn)
        {
            try
            {
                serverLib.iElevatorDiagnostics.SOPlateSensor(Convert.ToSByte(bOn));
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SOPlateSensor");
            }
        }

        public void SOSetPlateLatch(bool bOn)
        {
            try
            {
                serverLib.iElevatorDiagnostics.SOSetPlateLatch(Convert.ToSByte(bOn));
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SOSetPlateLatch");
            }
        }

        public void SOSetDumpValve(bool bOn)
        {
            try
            {
                serverLib.iElevatorDiagnostics.SOSetDumpValve(Convert.ToSByte(bOn));
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SOSetDumpValve");
            }
        }

        public void SODisableShelfCheck(bool bOn)
        {
            try
            {
                serverLib.iElevatorDiagnostics.SODisableShelfCheck(Convert.ToSByte(bOn));
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.SODisableShelfCheck");
            }
        }

        /// <summary>
        /// Returns the AutosamplerInterface interface
        /// </summary>
        public IAutoSampler AutosamplerInterface
        {
            get { return iSMInstr as IAutoSampler; }
        }

        /// <summary>
        /// Returns the DetectorInterface interface
        /// </summary>
        public IDetector DetectorInterface
        {
            get { return iSMInstr as IDetector; }
        }

        /// <summary>
        /// Returns the InstrumentInterface interface
        /// </summary>
        public IInstrument2 InstrumentInterface
        {
            get { return iSMInstr as IInstrument2; }
        }

        // add plate position and name info to the sm object for non-talrelor data systems
        public void ReadPlateSetup()
        {
            string currentPlateSetup = string.Empty;
            using (XmlSettings settings = new XmlSettings(AcquitySettings.SettingsFilePath))
            {
                currentPlateSetup = settings.GetSetting("/Settings/Plates/CurrentPlateSetup", Path.Combine(AcquitySettings.InstrumentsDirectory, "Plates", "Current Plate Setup.xml"));
            }
            string plateSetupPath = Path.Combine(AcquitySettings.InstrumentsDirectory, "Plates", string.Format("{0} Plate Setup.xml",smID));

            // nothing found, leave
            if (!File.Exists(currentPlateSetup))
                return;

            // make a BedLayout containing all the plates as defined in the current plate setup file.
            int numValidPlates = 0;
            Dictionary<int, string> posToName = new Dictionary<int, string>();
            string plateTraversal = string.Empty;
            
            // If this is the first time, load the current plates and store them in the file for the sm on load
            if (!File.Exists(plateSetupPath))
            {
                try
                {
                    // On first use the system-wide setup is copied into a per-instrument file, and
                    // from then on only that file is read. A failed copy is ignored, and the Load
                    // below then throws to the caller.
                    File.Copy( currentPlateSetup, plateSetupPath );
                }
                catch (Exception)
                {
                }
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(plateSetupPath);
            XmlNode n = doc.DocumentElement;
            XmlNode node = n.Attributes.GetNamedItem( "PlateTraversal" );
            if ( node != null )
            {
                plateTraversal = node.InnerText;
            }

            XmlNodeList plateNodes = n.SelectNodes("Plate");
            numValidPlates = plateNodes.Count;
            for (int i = 0; i < numValidPlates; ++i)
            {
                XmlNode curNode = plateNodes.Item(i);
                // "(No Plate)" entries are skipped. Two plates at the same position make
                // Dictionary.Add throw, which aborts the method.
                if (curNode.Attributes["Name"].InnerText != "(No Plate)")
                  posToName.Add(Convert.ToInt32(curNode.Attributes["Position"].InnerText), Path.Combine(AcquitySettings.InstrumentsDirectory, "Plates", string.Format("{0}.Plate", curNode.Attributes["Name"].InnerText)));
            }

            // construct a new BedLayout string to give to non talrelor info system; this method gets called anytime a plate setup is changed.
            StringWriter sw = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(sw);
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartElement("BedLayout");
            xmlWriter.WriteStartElement("Plates");
            foreach (KeyValuePair<int, string> kvp in posToName)
            {
                try
                {
                    // load each file for each valid plate.
                    XmlDocument doc2 = new XmlDocument();
                    doc2.Load(kvp.Value);
                    // get current position node and substitute xml with current position from file
                    XmlNode curPosNode = doc2.SelectSingleNode("/Plate/Position");
                    // The plate file's own position is overridden by the setup's position. A file
                    // without /Plate/Position throws here, and that plate is logged and left out.
                    curPosNode.InnerText = string.Format("{0}", kvp.Key);
                    // get plate traversal
                    XmlNode node2 = doc2.SelectSingleNode( "/Plate/PlateDef/Referencing/PlateTraversal" );
                    // The setup-level traversal replaces the per-plate one only when the setup
                    // defines it.
                    if ( node2 != null && plateTraversal != string.Empty )
                    {
                        node2.InnerText = plateTraversal;
                    }
                    // write out xml
                    xmlWriter.WriteRaw(doc2.DocumentElement.OuterXml);
                }
                catch (Exception ex)
                {
                    TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.ReadPlateSetup");
                }
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            
            // set the bedlayout on the instrument
            this.BedLayout = sw.ToString();
        }
        
        public string[] GetPlateNames()
        {
            string[] retVal = new string[0];
            try
            {
                string platePath = Path.Combine(AcquitySettings.InstrumentsDirectory, "Plates");
                if (Directory.Exists(platePath))
                {
                    string[] results = Directory.GetFiles(platePath, "*.Plate");
                    // Index 0 is an empty entry, so callers can offer a "no plate" choice. Three
                    // files give four names.
                    retVal = new string[results.Length + 1];
                    retVal[0] = string.Empty;
                    for (int i = 0, j=1; i < results.Length; ++i, ++j)
                    {
                        int startIndex = results[i].LastIndexOf(Path.DirectorySeparatorChar) + 1;
                        int endIndex = results[i].LastIndexOf(".");
                        // Strips the folder and extension: ".../Plates/My.Plate" gives "My". A
                        // name containing a dot keeps everything before the last dot.
                        retVal[j] = results[i].Substring(startIndex, endIndex - startIndex);
                    }
                }
            }
            catch (Exception)
            {
            }
            return retVal;
        }

        public void SetPlateNames(Dictionary<int, string> plates)
        {
            try
            {
                // write names out to toolkit interface files, load doc and remove all the plates in it
                string plateSetupPath = Path.Combine(AcquitySettings.InstrumentsDirectory, "Plates", string.Format("{0} Plate Setup.xml", smID));
                XmlDocument doc = new XmlDocument();
                doc.Load(plateSetupPath);
                XmlNode n = doc.DocumentElement;
                // Replaces the whole file content with the supplied plates. The PlateTraversal
                // attribute survives because only child nodes are removed.
                while (n.HasChildNodes)
                {
                    n.RemoveChild(n.FirstChild);
                }
                // all plates are gone, add the ones that are part of this collection
                foreach (KeyValuePair<int, string> plate in plates)
                {
                    XmlNode newPlateNode = doc.CreateElement("Plate");
                    XmlAttribute posAtt = doc.CreateAttribute("Position");
                    posAtt.Value = plate.Key.ToString();
                    XmlAttribute nameAtt = doc.CreateAttribute("Name");
                    nameAtt.Value = plate.Value;
                    newPlateNode.Attributes.Append(posAtt);
                    newPlateNode.Attributes.Append(nameAtt);
                    n.AppendChild(newPlateNode);
                }
                doc.Save(plateSetupPath);

                // cause the plates to get read in again
                this.ReadPlateSetup();
            }
            catch (Exception)
            {
            } 
        }

        /// <summary>
        /// This plate traversal pertains to non-Talrelor' datasystem control of the stacking sampler only
        /// There is only one plate traversal for a stacking sampler, and it must be set for Talrelor' software, too!
        /// On Talrelor' software, always use HorizontalDiscontinuous.
        /// This is not the other plate traversal in the file (on the detail shelf).
        /// </summary>
        public string PlateTraversal
        {
            get
            {
                // Load the plate setup
                string currentPlateSetup = string.Empty;
                using (XmlSettings settings = new XmlSettings(AcquitySettings.SettingsFilePath))
                {
                    currentPlateSetup = settings.GetSetting("/Settings/Plates/CurrentPlateSetup", Path.Combine(AcquitySettings.InstrumentsDirectory, "Plates", "Current Plate Setup.xml"));
                }
                string plateSetupPath = Path.Combine(AcquitySettings.InstrumentsDirectory, "Plates", string.Format("{0} Plate Setup.xml",smID));

                // Load the appropriate plate setup file
                if (!File.Exists(plateSetupPath))
                {
                    try
                    {
                        // This doesn't exist yet - set it to the system-wide file
                        File.Copy( currentPlateSetup, plateSetupPath );
                    }
                    catch (Exception)
                    {
                    }
                }
                
                // get the plate traversal, which should exist in the file if the above operation succeeded.
                XmlDocument doc = new XmlDocument();
                doc.Load(plateSetupPath);
                XmlNode docRoot = doc.DocumentElement;
                XmlNode traversalNode = docRoot.Attributes.GetNamedItem( "PlateTraversal" );
                if ( traversalNode != null )
                {
                    // Reads the traversal from the per-instrument file, copying the system-wide
                    // file first if needed. Falls back to HorizontalDiscontinuous when the
                    // attribute is absent.
                    return traversalNode.InnerText;
                }
                return "HorizontalDiscontinuous";    // The stacking sampler default
            }
            set
            {
                // dumb way to do this: we know this method only gets called if we want to change the plate traversal, and this object 
                // is always created/destroyed for each interaction, so just up the file and save it again.
                XmlDocument xml = new XmlDocument();
                string plateSetupPath = Path.Combine(AcquitySettings.InstrumentsDirectory, "Plates", string.Format("{0} Plate Setup.xml",smID)); 
                // Throws if the per-instrument file does not exist yet. Only the getter and
                // ReadPlateSetup create it.
                xml.Load(plateSetupPath);
                XmlNode node = xml.DocumentElement;
                XmlNode plateTraversal = xml.CreateAttribute("PlateTraversal");
                plateTraversal.Value = value;
                node.Attributes.SetNamedItem( plateTraversal );
                xml.Save(plateSetupPath);

                // cause the plates to get read in again
                this.ReadPlateSetup();
            }
            
        }


        /// <summary>
        /// returns the shortname (SM, QDa, BSM etc) of the remote instrument object
        /// </summary>
        public string ShortName
        {
            get
            {
                return identityInfo.InstrumentType;
            }
        }

        /// <summary>
        /// Root xml element of the method
        /// </summary>
        public string RootXmlElement
        {
            get
            {
                return identityInfo.RootElement("Method");
            }
        }

        /// <summary>
        /// The progID used by the editor manager to find the editor
        /// </summary>
        public string ProgID
        {
            get
            {
                return identityInfo.EditorExtName;
            }
        }

        private string leakDetectorLeak;
        private string leakDetectorNoLeak;
        private string leakDetectorNotPresent;
        private string leakDetectorHWNotSupported;
        private string leakDetectorDisabled;
        private string leakDetectorEnabled;

        /// <summary>
        /// getter for state of leak detectors
        /// </summary>
        /// <returns>State of leak/noleak/nopresent/hw not supported</returns>
        public LeakDetectorState State(int index)
        {
            // Set LeakDetectorState to NoHardware (default)
            LeakDetectorState leakDetectorState = LeakDetectorState.LeakDetectorState_NoHardware;

            // Get the data from auto-sampler
            XmlDocument statusXml = new XmlDocument();
            // Throws when no status is available, because AutosamplerStatusXml then returns null.
            statusXml.LoadXml(AutosamplerStatusXml);
            XmlElement statusRoot = statusXml.DocumentElement;

            // Parse required data from the string
            string leakDetectState = statusRoot[index == 0 ? "ColLeakDetectState" : "SampleLeakDetectState"].InnerText;
            if (leakDetectState == leakDetectorLeak) leakDetectorState = LeakDetectorState.Leak;
            else if (leakDetectState == leakDetectorNoLeak) leakDetectorState = LeakDetectorState.NoLeak;
            else if (leakDetectState == leakDetectorNotPresent) leakDetectorState = LeakDetectorState.LeakDetectorState_NoHardware;
            else if (leakDetectState == leakDetectorHWNotSupported) leakDetectorState = LeakDetectorState.LeakDetectorState_HardwareNotSupported;

            return leakDetectorState;
        }

        /// <summary>
        /// getter for the config of the leak detector
        /// </summary>
        /// <returns>enable/disable state</returns>
        public LeakDetectorConfig Config(int index)
        {
            LeakDetectorConfig leakDetectorConfig = LeakDetectorConfig.LeakDetectorConfig_Disabled;

            // Get the data from auto-sampler
            XmlDocument statusXml = new XmlDocument();
            statusXml.LoadXml(AutosamplerStatusXml);
            XmlElement statusRoot = statusXml.DocumentElement;

            // Parse required data from the string
            string leakDetectConfig = statusRoot[index == 0 ? "ColLeakDetectConfig" : "SampleLeakDetectConfig"].InnerText;
            if (leakDetectConfig == leakDetectorDisabled) leakDetectorConfig = LeakDetectorConfig.LeakDetectorConfig_Disabled;
            else if (leakDetectConfig == leakDetectorEnabled) leakDetectorConfig = LeakDetectorConfig.LeakDetectorConfig_Enabled;

            return leakDetectorConfig;
        }

        /// <summary>
        /// Called to enable/disable leak detector.
        /// </summary>
        /// <param name="enable">true=enable; false=disable</param>
        public void EnableConfig(bool enable, int index)
        {
            serverLib.IDiag.SetLeakDetectConfig(Convert.ToSByte(enable), index);
        }

        public virtual string RoleID
        {
            get
            {
                return roleID;
            }
            set
            {
                roleID = value;
            }
        }
        public virtual string RoleName
        {
            get
            {
                return _roleName;
            }
            set
            {
                _roleName = (value == null ? "" : value);
            }
        }
        public string RoleRoot
        {
            get
            {
                return roleRoot;
            }
            set
            {
                roleRoot = value;
            }
        }
        public int RoleIndex
        {
            get
            {
                return roleIndex;
            }
            set
            {
                roleIndex = value;
            }
        }
        public int RoleCount
        {
            get
            {
                return roleCount;
            }
            set
            {
                roleCount = value;
            }
        }
        public void ApplyRole(string roleString)
        {
            RoleID = roleString;
        }

        public void ApplyRole(int roleNumber)
        {
            RoleRoot = "SM";
            // Roles 0 and 1 both map to plain "SM" at index 0. Role 3 gives "SM-3" at index 2.
            if (roleNumber <= 1)
            {
                RoleIndex = 0;
                RoleID = RoleRoot;
            }
            else
            {
                RoleIndex = roleNumber - 1;
                RoleID = string.Format("{0}-{1}", RoleRoot, roleNumber);
            }
        }

        public virtual void SetFlowAndValve(string bsm1Xml, string bsm2Xml, string asmXml, bool isTrapping)
        {
        }

        #region IRemoteStartup Members
        /// <summary>
        /// State of the startup
        /// </summary>
        protected void SetState(StState newState)
        {
            // Only assigns the state. The comparison has no side effect of its own.
            if (!(startupState == newState))
            {
                startupState = newState;
            }
        }

        /// <summary>
        /// Advance startup
        /// </summary>
        public bool AdvanceStartup()
        {
            // Steps Priming to Characterizing, and Characterizing to Null. Only the Priming step
            // marks the phase completed. Any other stage, or a state other than Go or Init,
            // returns false.
            if (StartupState == StState.StateGo || StartupState == StState.StateInit)
            {
                switch (startupStage)
                {
                    case Stage.Priming:
                        StartupStage = (int) Stage.Characterizing;
                        SetState(StState.StatePhaseCompleted);
                        return true;
                    case Stage.Characterizing:
                        StartupStage = (int) Stage.Null;
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Apply nano settings
        /// </summary>
        public void DefaultNanoSettings()
        {
        }

        /// <summary>
        /// Apply default settings
        /// </summary>
        public void DefaultSettings()
        {
        }

        /// <summary>
        /// interrupt startup
        /// </summary>
        public void InterruptStartup()
        {
            // Resets the hardware before the state goes back to Init and the stage to Canceled, so
            // the startup procedure stops and a restarted startup begins from a clean instrument.
            ResetAutosampler();
            SetState(StState.StateInit);
            StartupStage = (int) Stage.Canceled;
        }

        protected virtual void AppendStartupInfo(XmlNode startupNode, System.Collections.ArrayList stringList)
        {
        }

        /// <summary>
        /// Append method info
        /// </summary>
        public void AppendMethodInfo(System.Collections.ArrayList stringList, string methodXML, string nextMethodXML)
        {
            XmlNode settingsNode = null;
            if (!string.IsNullOrEmpty(methodXML))
            {
                XmlDocument xmlMethod = new XmlDocument();
                xmlMethod.XmlResolver = null;
                xmlMethod.LoadXml(methodXML);
                // The "//" search finds the first Settings element anywhere in the method. A
                // method with no Settings appends nothing.
                settingsNode = xmlMethod.DocumentElement.SelectSingleNode("//Settings");
            }

            if (settingsNode != null)
            {
                XmlNode startupNode = settingsNode["Startup"];
                AppendStartupInfo(startupNode, stringList);
            }
        }

        /// <summary>
        /// Log result
        /// </summary>
        public bool LogResult(bool isAMT, string functionName, string instrumentName, string context)
        {
            return true;
        }

        /// <summary>
        /// Restore shutdown settings
        /// </summary>
        public void RestoreShutdownSettings()
        {
        }

        /// <summary>
        /// Restore settings
        /// </summary>
        public string RestoreSettings(bool isAMT, bool isShutdown)
        {
            SMRemoteStartupSettings settings = new SMRemoteStartupSettings(Name, isAMT);
            settings.Restore();
            return settings.ToString();
        }

        /// <summary>
        /// Run shutdown
        /// </summary>
        public bool RunShutdown(bool isAMT)
        {
            // Added for future shut down handling for stacking sampler
            return false;
        }

        /// <summary>
        /// Run startup
        /// </summary>
        public bool RunStartup(bool isAMT, bool _deferSetupMethod)
        {
            bool status = true;
            deferSetupMethod = _deferSetupMethod;

            // DeferSetupMethod decides whether to send the setup and post run 
            // methods while sending the startup method to the states. By default 
            // it will be true. For the non genericsm-based SM it will be always 
            // false. Interrupt startup sets the status to STATE_INIT. Only for 
            // genericsm overides is the status set to STATE_COMPLETED.
            if (startupThread != null && startupThread.IsAlive)
            {
                // A startup is already going on.
                // May be we should stop the this one and go on with new one.
                // For now, we ignore new startup again.

                // Reset the stage to the begining. For generic and non-generic startup, 
                // end of characterizing stage will result in starting from the beginning
                startupStage = Stage.Null;
                return false;
            }
            try
            {
                startupThread = new Thread( this.StartupProc);
                startupThread.Name = string.Format("Startup Thread - {0}", Name);
                // isAMT is boxed and passed as the thread argument. Subclasses unpack it in
                // StartupProc.
                startupThread.Start(isAMT);
            }
            catch (Exception ex)
            {
                TraceLog.Write(TraceLevel.Error, "Exception :" + ex.Message, "RemoteSM.RunStartup");
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Startup interface
        /// </summary>
        protected virtual void StartupProc(object _isAMT)
        {
        }

        /// <summary>
        /// Getter for the startup stage
        /// </summary>
        public int StartupStage
        {
            get
            {
                return (int) startupStage;
            }
            set
            {
                // The cast does not check the range. Any int is stored, even values that match no
                // Stage.
                startupStage = (Stage) value;
            }
        }

        /// <summary>
        /// Get startup result
        /// </summary>
        public StState StartupState
        {
            get
            {
                return startupState;
            }
        }

        /// <summary>
        /// Getter for the apply method
        /// </summary>
        public void ApplyMethod(bool isAMT)
        {
        }

        /// <summary>
        /// Store shutdown settings
        /// </summary>
        public void StoreShutdownSettings()
        {
        }

        /// <summary>
        /// Store settings
        /// </summary>
        public void StoreSettings(bool isAMT, bool isShutdown, string xml)
        {
            SMRemoteStartupSettings settings = new SMRemoteStartupSettings(Name, isAMT, xml);
            settings.Store();
        }

        /// <summary>
        /// default show console plot. Efficient way would be to remove the plot from XML or make the 
        /// flags disable.
        /// </summary>
        public virtual bool ShowConsolePlot(string channelID)
        {
            bool showChannel = true;
            // Optional hardware hides its plot when absent. PreHeaterTemp is tied to the column
            // heater, not to HasPreHeater. Unknown channels are shown. A null channelID throws.
            if (channelID.CompareTo("ColumnTemperature") == 0)
            {
                showChannel = this.HasColumnHeater;
            }
            else if (channelID.CompareTo("SampleOrganizerTemperature") == 0)
            {
                showChannel = this.HasElevator;
            }
            else if (channelID.CompareTo("PreHeaterTemp") == 0)
            {
                showChannel = this.HasColumnHeater;
            }
            return showChannel;
        }

        #endregion
    }
}
