// Stand-in for the instrument server's sample manager COM library (a simulated device): the state
// of one simulated sample manager (with its sample organizer and column chip), its timer that
// moves temperatures and runs the diagnostics, and the status and configuration it reports.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using Talrelor.DALLENOR;
using Talrelor.DALLENOR.Remote;

namespace AcquitySMServerLib
{
    /// <summary>
    /// A plate in the sample organizer or in the sample manager.
    /// </summary>
    internal class Plate
    {
        public string Type;
        public float Height;
        public int Samples;
    }

    /// <summary>
    /// One step of a running diagnostic: its function and step texts, run time and what it does
    /// when it finishes.
    /// </summary>
    internal class Step
    {
        public string Fn, Text;
        public double Secs;
        public Action Done;
        public bool Elev;
    }

    /// <summary>
    /// One simulated sample manager, shared by every server object identified with its id. The
    /// fields are its state; callers lock the object while they use them.
    /// </summary>
    internal class SimulatedSampleManager
    {
        private static readonly Dictionary<string, SimulatedSampleManager> all = new Dictionary<string, SimulatedSampleManager>();
        internal static readonly string[] Needle = { "None", "Drain", "Wash", "Seal", "V1", "V2", "V3", "V4", "Foot sensor", "Vial" };
        internal static readonly string[] SsValve = { "", "Fill", "Bypass", "Needle", "Error" };
        internal static readonly string[] PreheaterText = { "Disabled", "Active", "Passive" };
        internal static readonly string[] Switch = { "", "SwInjStart", "Sw1", "Sw2", "Sw3", "Sw4", "SwStopRun" };

        internal readonly string id;
        private readonly Timer timer;
        private DateTime last = DateTime.UtcNow, fileTime;
        internal readonly DateTime powerOn = DateTime.UtcNow;
        private XmlElement def;

        // configuration and hardware
        internal string serial, firmware, checksum, icsVersion, productId, weakWash, strongWash, bedLayout = "<BedLayout/>";
        internal bool hasColHeater, hasPreheater, hasHC, hasAutoDefrost, trizaic, nano;
        internal bool autoDefrost, warnVial, requireEcord, lightPref;
        internal float colMin, colMax, ambient, needleUl, loopUl, syrUl;
        internal int preheater, needleType, syrSize;
        // temperatures
        internal float colTemp, colSet, sampTemp, sampSet, elevTemp, elevSet, preTemp;
        internal bool colOn, sampOn, defrostSM, defrostElev;
        // lights, valves, motors
        internal bool chamber, spot, bos, parked, motorsOff;
        internal bool[] sol = new bool[5], sw = new bool[7];
        internal int[] solCount = new int[5];
        internal int injValve = 2, ssValve = 1, trapValve = 2, needlePos = 2, tray;
        internal int xLoc = 1, yLoc = 1, zLoc = 1, zpLoc = 1, sampSyrLoc = 1, washSyrLoc = 1, shutterLoc = 1, shuttleLoc = 1;
        internal float sampSyrFull, washSyrFull;
        // calibrations: mode 1 = XYZp, 2 = Z; offsets stored and being jogged
        internal int calMode;
        internal float xOff, yOff, zpOff, zOff, jx, jy, jzp, jz, trayOff, airUl, sealForce, sealCompression;
        // the hardware's physical values the calibrations measure
        internal float loopFactor, needleFactor, tubingUl, sealDistance, trayMech, zpSurface, airPhys;
        // counters
        internal int runCounter, runThreshold, powerCycles, onMinutes, sealInj, valveInj, valveSamp, trapCount;
        internal int colChanges, chamberChanges, colLeaks, sampLeaks, getPlates, putPlates, sampStrokes, washStrokes;
        internal double sampLiters, washLiters, compressMin;
        internal long clockOffset;
        internal DateTime identifyUntil;
        // leak detectors: 0 column, 1 sample
        internal bool[] leakEn = { true, true }, leakIn = new bool[2];
        internal float[] leakRef = { 2.5f, 2.5f };
        internal bool error;
        internal string alarm = "";
        internal int alarmType;
        // what a person does at the module (read from the data file while running)
        internal bool doorOpen, elevDoorOpen, chipIn;
        // running diagnostic
        internal List<Step> steps;
        internal int stepIdx;
        internal bool initializing;
        private DateTime stepEnd, jobStart;
        private double jobTotal;
        internal readonly Dictionary<string, string> results = new Dictionary<string, string>();
        internal object owner;
        // sample organizer: rows 0 (plate in the sample manager) .. 21 (shelves 2..22)
        internal string soSerial = "", soAddress = "", soFirmware, soChecksum;
        internal int shelves, plateInSM, loAts = 1, upAts = 1, ets = 1, elevSensor = 1;
        // dumpValve: the organizer's unload valve is open (SOSetDumpValve(true)); it vents the pressure and
        // reads as not activated.
        internal bool soConfigured, houseAir, plateSensorOn, dumpValve, shelfCheckOff;
        internal float elevZ, loTime, latchTime, etsTime, pneuPsi = 60f;
        internal Plate[] phys = new Plate[22], scanned = new Plate[22];
        // column chip
        internal string chipSerial, chipName, chipPart, chipBatch, chipComment;
        internal int chipThreshold, chipBusy;
        internal DateTime chipBusyUntil;
        internal XmlNodeList sampleSets;

        static SimulatedSampleManager()
        {
            AcquityResources.AddICSResources("ACQ-SM", "SampleManager", "ICSCore", "ICSSampleManager");
        }

        /// <summary>
        /// The data file describing the simulated instruments.
        /// </summary>
        internal static string DataFile
        {
            get { return Path.Combine(AcquitySettings.SettingsDirectory, "SimulatedInstruments.xml"); }
        }

        /// <summary>
        /// The simulated instrument with this id, created from the data file on first use.
        /// </summary>
        internal static SimulatedSampleManager Get(string id)
        {
            lock (all)
            {
                SimulatedSampleManager sm;
                if (!all.TryGetValue(id, out sm))
                    all[id] = sm = new SimulatedSampleManager(id);
                return sm;
            }
        }

        private SimulatedSampleManager(string id)
        {
            this.id = id;
            ReadInputs();
            if (def == null)
                throw new ArgumentException("No simulated instrument " + id + " in " + DataFile);
            serial = S("SerialNumber", "");
            firmware = S("FirmwareVersion", "1.0");
            checksum = S("Checksum", "0000");
            icsVersion = S("IcsVersion", "1.60.0");
            productId = S("ProductID", "SMXYPID_2");
            int pid = int.Parse(productId.Substring(productId.LastIndexOf('_') + 1));
            nano = pid == (int)ServerLibEnum.ProductId.RMT_SM_XY_NANO_PID || pid == (int)ServerLibEnum.ProductId.RMT_CPSM_NANO_FL_PID;
            hasColHeater = B("ColumnHeater");
            colMin = F("ColumnHeater/@MinDegC", 20f);
            colMax = F("ColumnHeater/@MaxDegC", 90f);
            hasPreheater = B("Preheater");
            hasHC = B("SampleHeaterCooler");
            hasAutoDefrost = B("AutoDefrost");
            trizaic = B("Trizaic");
            ambient = F("AmbientDegC", 22f);
            colTemp = sampTemp = elevTemp = preTemp = colSet = sampSet = ambient;
            weakWash = S("WeakWash", "");
            strongWash = S("StrongWash", "");
            runCounter = (int)F("Counters/@Injections", 0);
            runThreshold = (int)F("Counters/@Threshold", 0);
            powerCycles = (int)F("Counters/@PowerCycles", 0) + 1;
            onMinutes = (int)F("Counters/@OnMinutes", 0);
            sealInj = (int)F("Counters/@SealInjections", 0);
            loopFactor = F("Physical/@LoopFactor", 1f);
            needleFactor = F("Physical/@NeedleFactor", 1f);
            tubingUl = F("Physical/@TubingUl", 4f);
            sealDistance = F("Physical/@SealDistanceMm", 0f);
            trayMech = F("Physical/@TrayOffsetDeg", 0f);
            zpSurface = F("Physical/@ZpSurfaceMm", 0f);
            airPhys = F("Physical/@AirSensorUl", 3f);
            chipSerial = S("ColumnChip/@SerialNumber", "");
            chipName = S("ColumnChip/@Name", "");
            chipPart = S("ColumnChip/@PartNumber", "");
            chipBatch = S("ColumnChip/@Batch", "");
            chipThreshold = (int)F("ColumnChip/@Threshold", 0);
            chipComment = S("ColumnChip/@Comment", "");
            sampleSets = def.SelectNodes("ColumnChip/SampleSet");
            if (def["SampleOrganizer"] != null)
            {
                soSerial = S("SampleOrganizer/@SerialNumber", "");
                soAddress = S("SampleOrganizer/@Address", "");
                soConfigured = true;
            }
            soFirmware = S("SampleOrganizer/@FirmwareVersion", "");
            soChecksum = S("SampleOrganizer/@Checksum", "");
            shelves = Math.Min(21, (int)F("SampleOrganizer/@Shelves", 0));
            houseAir = B("SampleOrganizer/@HouseAir");
            foreach (XmlElement p in def.SelectNodes("SampleOrganizer/Plate"))
                phys[int.Parse(p.GetAttribute("Shelf")) - 1] = new Plate { Type = p.GetAttribute("Type"), Height = Num(p.GetAttribute("HeightMm")), Samples = int.Parse(p.GetAttribute("Samples")) };
            Array.Copy(phys, scanned, 22);
            DefaultSettings();
            timer = new Timer(delegate { Tick(); }, null, 0, 400);
        }

        private string S(string path, string d)
        {
            XmlNode n = def.SelectSingleNode(path);
            return n == null ? d : n.InnerText;
        }

        private bool B(string path)
        {
            return S(path, "") == "true";
        }

        private float F(string path, float d)
        {
            string s = S(path, null);
            return s == null ? d : Num(s);
        }

        /// <summary>
        /// A number written in the invariant culture (a decimal comma is read as a point).
        /// </summary>
        internal static float Num(string s)
        {
            return float.Parse(s.Trim().Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The settings the module has from the factory and after an NVRAM reset.
        /// </summary>
        internal void DefaultSettings()
        {
            needleUl = F("NeedleSizeUl", 15f);
            loopUl = F("LoopSizeUl", 10f);
            needleType = (int)F("NeedleType", 0);
            SetSyringe((int)F("SampleSyringe", 3));
            preheater = 1;
            warnVial = true;
            requireEcord = lightPref = false;
            autoDefrost = hasAutoDefrost;
            xOff = yOff = zpOff = zOff = trayOff = 0f;
            airUl = 0f;
            leakEn[0] = leakEn[1] = true;
            leakRef[0] = leakRef[1] = 2.5f;
        }

        /// <summary>
        /// Fits a sample syringe of the given size (ServerLibEnum.SampleSyringeSizes, e.g. Sm12_5uL).
        /// </summary>
        internal void SetSyringe(int size)
        {
            string name = ((ServerLibEnum.SampleSyringeSizes)size).ToString();
            syrSize = size;
            syrUl = Num(name.Substring(2, name.Length - 4).Replace('_', '.'));
        }

        internal static long UnixNow
        {
            get { return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds; }
        }

        /// <summary>
        /// Reads this instrument's entry from the data file again when the file has changed: its
        /// Inputs element says whether the doors are open, where a leak is and whether a column
        /// with a chip is fitted.
        /// </summary>
        private void ReadInputs()
        {
            DateTime t = File.GetLastWriteTimeUtc(DataFile);
            if (t == fileTime)
                return;
            XmlDocument doc = new XmlDocument();
            using (FileStream fs = new FileStream(DataFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                doc.Load(fs);
            fileTime = t;
            def = (XmlElement)doc.SelectSingleNode("/SimulatedInstruments/Instrument[@Id='" + id + "']");
            if (def == null)
                return;
            doorOpen = B("Inputs/@DoorOpen");
            elevDoorOpen = B("Inputs/@ElevDoorOpen");
            leakIn[0] = B("Inputs/@ColumnLeak");
            leakIn[1] = B("Inputs/@SampleLeak");
            chipIn = B("Inputs/@ColumnChip");
        }

        /// <summary>
        /// The ICS enumeration text the clients compare the status with.
        /// </summary>
        internal static string Ics(string type, string id)
        {
            return AcquityResources.GetICSEnumeration("SampleManager", type, id);
        }

        internal bool Busy
        {
            get { return steps != null || calMode != 0; }
        }

        internal bool ChipPresent
        {
            get { return chipIn && chipSerial.Length > 0; }
        }

        /// <summary>
        /// Starts a diagnostic made of the given steps, unless the module is busy or in error.
        /// </summary>
        internal void Start(params Step[] s)
        {
            if (Busy || error || s.Length == 0)
                return;
            steps = new List<Step>(s);
            stepIdx = 0;
            jobStart = DateTime.UtcNow;
            stepEnd = jobStart.AddSeconds(s[0].Secs);
            jobTotal = 0;
            foreach (Step st in s)
                jobTotal += st.Secs;
        }

        internal static Step NewStep(string fn, string text, double secs, Action done)
        {
            return new Step { Fn = Ics("tFunction", fn), Text = Ics("tFunctionTextID", text), Secs = Math.Max(2, Math.Min(4, secs)), Done = done };
        }

        /// <summary>
        /// Stops what runs, homes the axes and re-initializes the module (a short busy phase).
        /// </summary>
        internal void Reset()
        {
            steps = null;
            calMode = 0;
            error = false;
            parked = motorsOff = defrostSM = defrostElev = false;
            xLoc = yLoc = zLoc = zpLoc = sampSyrLoc = washSyrLoc = shutterLoc = shuttleLoc = 1;
            sampSyrFull = washSyrFull = 0;
            needlePos = 2;
            injValve = 2;
            Start(NewStep("Fid_Reset_1005", "FidState_Homing_28", 3, null));
            initializing = true;
        }

        private static float Approach(float cur, float target, float rate, double dt)
        {
            float step = (float)(rate * dt);
            return Math.Abs(target - cur) <= step ? target : cur + Math.Sign(target - cur) * step;
        }

        /// <summary>
        /// One timer period: temperatures, running diagnostic, leak alarms; then the status is
        /// posted to the status collator.
        /// </summary>
        private void Tick()
        {
            string status;
            try
            {
                lock (this)
                {
                    DateTime now = DateTime.UtcNow;
                    double dt = (now - last).TotalSeconds;
                    last = now;
                    ReadInputs();
                    float colTarget = hasColHeater && colOn ? colSet : ambient;
                    colTemp = Approach(colTemp, colTarget, colTarget > colTemp ? 1.5f : 0.3f, dt);
                    sampTemp = Approach(sampTemp, hasHC && sampOn && !defrostSM ? sampSet : ambient + (defrostSM ? 3f : 0f), 0.5f, dt);
                    elevTemp = Approach(elevTemp, elevSet > 0 && !defrostElev ? elevSet : ambient + (defrostElev ? 3f : 0f), 0.3f, dt);
                    preTemp = Approach(preTemp, !hasPreheater || preheater == 0 ? ambient : preheater == 2 || !colOn ? colTemp : colSet, 1.5f, dt);
                    pneuPsi = Approach(pneuPsi, dumpValve ? 0f : 60f, 20f, dt);
                    while (steps != null && now >= stepEnd)
                    {
                        Step st = steps[stepIdx];
                        if (st.Done != null)
                            st.Done();
                        if (++stepIdx < steps.Count)
                            stepEnd = now.AddSeconds(steps[stepIdx].Secs);
                        else
                            steps = null;
                    }
                    if (steps == null)
                        initializing = false;
                    for (int i = 0; i < 2; i++)
                    {
                        if (leakIn[i] && leakEn[i] && (i == 1 || hasColHeater) && !error)
                        {
                            error = true;
                            steps = null;
                            calMode = 0;
                            alarm = i == 0 ? "Leak detected in the column compartment" : "Leak detected in the sample compartment";
                            alarmType = 3 + i;
                            if (i == 0) colLeaks++; else sampLeaks++;
                        }
                    }
                    status = StatusXml();
                }
                StatusCollator.TheCollator.AddInstrument(id).Post("InstrStatus_ACTIVE", status);
            }
            catch (Exception ex)
            {
                TraceLog.WriteException(ex, "SimulatedSampleManager.Tick");
            }
        }

        /// <summary>
        /// Writes name/value pairs as elements: booleans as lowercase true/false, numbers in the
        /// invariant culture.
        /// </summary>
        internal static void Els(StringBuilder sb, params object[] nv)
        {
            for (int i = 0; i < nv.Length; i += 2)
            {
                object v = nv[i + 1];
                string s = v is bool ? ((bool)v ? "true" : "false")
                    : v is float || v is double ? Convert.ToDouble(v).ToString("0.0##", CultureInfo.InvariantCulture)
                    : SecurityElement.Escape(Convert.ToString(v, CultureInfo.InvariantCulture));
                sb.Append('<').Append(nv[i]).Append('>').Append(s).Append("</").Append(nv[i]).Append('>');
            }
        }

        /// <summary>
        /// An XML document of the given root (which may carry attributes) and elements.
        /// </summary>
        internal static string Xml(string root, params object[] nv)
        {
            StringBuilder sb = new StringBuilder("<" + root + ">");
            Els(sb, nv);
            return sb.Append("</").Append(root.Split(' ')[0]).Append('>').ToString();
        }

        private static float Power(bool on, float set, float cur, float amb)
        {
            return on ? Math.Max(0f, Math.Min(100f, Math.Abs(set - cur) * 20f + Math.Abs(set - amb) * 1.2f)) : 0f;
        }

        /// <summary>
        /// The status of the module as the clients read it.
        /// </summary>
        internal string StatusXml()
        {
            DateTime now = DateTime.UtcNow;
            bool busy = Busy;
            Step st = steps == null ? null : steps[stepIdx];
            string state = error ? "SystemStateError_5" : initializing ? "SystemStateInitializing_0" : busy ? "SystemStateRunning_4" : "SystemStateIdle_1";
            string fn = st != null ? st.Fn : Ics("tFunction", calMode == 1 ? "Fid_CalibrateXYZp_1010" : calMode == 2 ? "Fid_CalibrateZ_1011" : "Fid_Idle_1000");
            string text = st != null ? st.Text : calMode != 0 ? Ics("tFunctionTextID", "FidState_WaitUser_26")
                : doorOpen ? Ics("tFunctionTextID", "FidState_WaitDoor_10") : motorsOff ? Ics("tFunctionTextID", "FidState_MotorCurrentDisabled_74")
                : parked ? Ics("tFunctionTextID", "FidState_InjValveParked_73") : "";
            bool ready = (!colOn || Math.Abs(colTemp - colSet) < 1f) && (!sampOn || Math.Abs(sampTemp - sampSet) < 1f);
            string led = error ? "Red Flashing" : now < identifyUntil ? "Amber Flashing" : busy || !ready ? "Green Flashing" : "Green";
            float psi = st != null && st.Text == Ics("tFunctionTextID", "FidState_Testing_22") ? 60f - 0.5f * (float)(now - jobStart).TotalSeconds : 0.1f;
            int chip = !ChipPresent ? 0 : now < chipBusyUntil ? chipBusy : 2;
            string off = Ics("gBoolean", "BooleanOff_0B"), on = Ics("gBoolean", "BooleanOn_1B");
            string[] leakState = new string[2], leakCfg = new string[2];
            float[] signal = new float[2];
            for (int i = 0; i < 2; i++)
            {
                bool present = i == 1 || hasColHeater;
                leakState[i] = Ics("tLeakDetectorState", !present ? "LeakDetectorState_3" : leakIn[i] && leakEn[i] ? "LeakDetectorState_1" : "LeakDetectorState_2");
                leakCfg[i] = Ics("tLeakDetectorConfig", leakEn[i] ? "LeakDetectorConfig_2" : "LeakDetectorConfig_1");
                signal[i] = leakRef[i] * (leakIn[i] ? 0.45f : 0.98f);
            }
            StringBuilder sb = new StringBuilder("<SampleManagerStatus>");
            Els(sb, "State", Ics("tSystemState", state), "Function", fn, "FunctionTextID", text, "IsExclusive", owner != null,
                "RunTime", steps == null ? 0.0 : (now - jobStart).TotalMinutes, "TotalRunTime", steps == null ? 0.0 : jobTotal / 60.0, "LedState", led);
            sb.Append("<LedAlarm>");
            Els(sb, "Text", error ? alarm : "", "TypeValue", error ? alarmType : 0);
            sb.Append("</LedAlarm>");
            Els(sb, "IsDoorOpen", doorOpen, "IsElevDoorOpen", elevDoorOpen, "IsChamberLightOn", chamber, "IsSpotLightOn", spot,
                "ColumnTemperatureDegC", colTemp, "ColumnTempState", colOn ? on : off, "ColumnTempSetPointDegC", colSet,
                "ColumnHeaterPercentPower", Power(colOn, colSet, colTemp, ambient),
                "SampleTemperatureDegC", sampTemp, "SampleTempState", sampOn ? on : off, "SampleTempSetPointDegC", sampSet,
                "SampleHeaterPercentPower", Power(sampOn, sampSet, sampTemp, ambient), "AmbientTemperatureDegC", ambient,
                "PreheaterState", PreheaterText[preheater], "PreHeaterTemperatureDegC", preTemp,
                "InjectionValveState", Ics("tInjectionValveState", new[] { "", "InjectionValveBlocked_1", "InjectionValveLoad_2", "InjectionValveInject_3", "InjectionValveError_4" }[injValve]),
                "SampleSyrValveState", SsValve[ssValve], "TrapValvePresent", nano,
                "TrapValveState", Ics("tTrapValveState", trapValve == 1 ? "TrapValveOn_1" : trapValve == 4 ? "TrapValveBlocked_4" : "TrapValveOff_2"),
                "NeedlePosition", Needle[needlePos], "SampleLocation", Needle[needlePos], "TrayPositionDeg", tray,
                "WeakWashName", weakWash, "StrongWashName", strongWash, "LoopSizeUl", loopUl, "NeedleSizeUl", needleUl, "SampleSyrSizeUl", syrUl,
                "ExtendedPiercing", needleType == (int)ServerLibEnum.NeedleType.TYPE_STAINLESS_STEEL_1 ? on : off,
                "HasSmartColumn", chip, "SmartColumnSerialNumber", ChipPresent ? chipSerial : "",
                "SamplePressurePsi", psi, "SamplePressureV", 0.5f + psi * 0.04f, "SamplePressureZeroOffsetV", 0.5f,
                "SampleSyrPercentFull", sampSyrFull, "WashSyrPercentFull", washSyrFull,
                "SolValStrongWash", sol[1], "SolValWashSelect", sol[2], "SolValWeakWash", sol[3], "SolValPressureAssist", sol[4],
                "SampleSyrHomeSensor", sampSyrLoc == 1, "WashSyrHomeSensor", washSyrLoc == 1, "ShutterHomeSensor", shutterLoc == 1, "ShuttleHomeSensor", shuttleLoc == 1,
                "BOSState", bos, "AirFlowDetectState", hasHC && sampOn, "SampleOverTempSensor", sampTemp > 45f, "BubbleDetectState", false,
                "ColLeakDetectState", leakState[0], "SampleLeakDetectState", leakState[1], "ColLeakDetectConfig", leakCfg[0], "SampleLeakDetectConfig", leakCfg[1],
                "ColLeakDetectRefV", leakRef[0], "ColLeakDetectSignalV", signal[0], "ColLeakDetectOutputW", 0.25f * signal[0] / leakRef[0],
                "SampleLeakDetectRefV", leakRef[1], "SampleLeakDetectSignalV", signal[1], "SampleLeakDetectOutputmW", 250f * signal[1] / leakRef[1],
                "VCC", 5.02f, "VCCGround", 0f, "P15VDC", 15.05f, "N15VDC", -14.97f, "P24VDC", 24.1f, "P24VDCGround", 0f,
                "XaxisHomeSensor", xLoc == 1, "XaxisRefSensor", xLoc == 3, "YaxisHomeSensor", yLoc == 1, "ZaxisHomeSensor", zLoc == 1,
                "ZPaxisHomeSensor", zpLoc == 1, "ZPaxisTopSensor", zpLoc == 3, "SealForce", sealForce, "SealCompression", sealCompression,
                "LastLostStepsZ", 0, "LastLostStepsZp", 0, "MotorsDisabled", motorsOff,
                "RunCounter", runCounter, "RunCounterThreshold", runThreshold, "InjectionsRemaining", runThreshold > 0 ? Math.Max(0, runThreshold - runCounter) : 0,
                "ClockTime", UnixNow + clockOffset);
            for (int i = 1; i < 7; i++)
                Els(sb, Switch[i], sw[i]);
            Els(sb, "ElevFunctionTextID", st != null && st.Elev ? st.Text : "Idle", "ElevTemperatureDegC", elevTemp, "ElevTempSetPointDegC", elevSet,
                "ElevHeaterCoolerPercentPower", Power(elevSet > 0, elevSet, elevTemp, ambient), "ElevPlateNumInAS1", plateInSM,
                "PneumaticPressurePsi", pneuPsi, "PneumaticLeakRatePSIperMin", dumpValve ? 0f : 0.12f, "PneumaticLeakRateThreshold", 10f,
                "PneumaticUsingHouseAir", houseAir, "LeakRateValid", !dumpValve, "PneumaticLeakRateExceeded", false,
                "PlateLatchHomeTimeSecs", latchTime, "PlateLatchAwayTimeSecs", latchTime, "UpATSHomeSensor", upAts == 1, "UpATSAwaySensor", upAts == 2,
                "PlateSensor", plateSensorOn && phys[0] != null, "ShelfSensor", plateSensorOn && elevZ > 0f, "DumpValveActivated", !dumpValve,
                "ElevLoATSHomeTimeSecs", loTime, "ElevLoATSAwayTimeSecs", loTime, "ElevETSHomeTimeSecs", etsTime, "ElevETSAwayTimeSecs", etsTime,
                "ElevHomeSensor", elevSensor == 1, "ElevAwaySensor", elevSensor == 2, "LoATSHomeSensor", loAts == 1, "LoATSAwaySensor", loAts == 2,
                "ETSHomeSensor", ets == 1, "ETSAwaySensor", ets == 2, "ElevPlateOverTravelSensor", false, "PowerSupply24vValue", 24.1f,
                "PlateSensorOn", plateSensorOn, "SOClassicAltScanActivated", shelfCheckOff);
            return sb.Append("</SampleManagerStatus>").ToString();
        }

        /// <summary>
        /// The configuration of the module.
        /// </summary>
        internal string ConfigXml()
        {
            StringBuilder sb = new StringBuilder("<SampleManagerConfiguration>");
            Els(sb, "SerialNumber", serial, "FirmwareVersion", firmware, "Checksum", checksum, "IcsVersion", icsVersion, "ProductID", productId,
                "ColumnHeater", hasColHeater, "MinColumnHeaterTemp", colMin.ToString(CultureInfo.InvariantCulture), "MaxColumnHeaterTemp", colMax.ToString(CultureInfo.InvariantCulture),
                "HasPreheater", hasPreheater, "Preheater", PreheaterText[preheater], "SampleHeaterCooler", hasHC, "HasAutoDefrost", hasAutoDefrost,
                "EnableAutoDefrost", autoDefrost, "Trizaic", trizaic, "WarnOnMissingVial", warnVial, "RequireEcord", requireEcord, "ChamberLight", lightPref,
                "Elevator", soSerial.Length > 0, "ElevatorSerialNumber", soSerial, "ElevatorAddress", soAddress, "ElevatorFirmwareVersion", soFirmware,
                "ElevatorChecksum", soChecksum, "NeedleSizeUl", needleUl, "LoopSizeUl", loopUl, "NeedleType", needleType, "SampleSyrSizeUl", syrUl);
            return sb.Append("</SampleManagerConfiguration>").ToString();
        }

        /// <summary>
        /// Packs an ASCII text two bytes per character, as the instrument server hands out its
        /// configuration.
        /// </summary>
        internal static string Pack(string s)
        {
            if (s.Length % 2 == 1)
                s += " ";
            char[] c = new char[s.Length / 2];
            for (int i = 0; i < c.Length; i++)
                c[i] = (char)((s[2 * i] & 0x7F) | (s[2 * i + 1] & 0x7F) << 8);
            return new string(c);
        }

        /// <summary>
        /// The shelf layout (configuration) or the plates found by the last scan (status) of the
        /// sample organizer: row 0 is the sample manager, rows 1..21 the shelves 2..22.
        /// </summary>
        internal string OrganizerXml(bool status)
        {
            StringBuilder sb = new StringBuilder(status ? "<PlateStatus>" : "<SampleOrganizerConfiguration>");
            if (!status)
                Els(sb, "ShelfCount", soConfigured ? shelves : 0);
            sb.Append("<Plates>");
            for (int i = 0; i < 22; i++)
            {
                Plate p = i == 0 ? phys[0] : scanned[i];
                bool shelf = i > 0 && i <= shelves && soConfigured;
                float dist = shelf ? 20f + (i - 1) * 18.5f : 0f, h = p == null ? 0f : p.Height;
                sb.Append("<PlateRow>");
                Els(sb, "LEDIndex", i <= 6 ? i : i + 3, "PlatePosition", Math.Max(0, i - 1), "PlateHeight", h);
                if (status)
                    Els(sb, "PlateType", p == null ? "" : p.Type, "SamplesRemaining", p == null ? 0 : p.Samples);
                else
                    Els(sb, "ShelfDistance", dist, "PlateTopDistance", shelf ? dist - h : 0f, "ShelfTopDistance", shelf ? dist - 2f : 0f);
                sb.Append("</PlateRow>");
            }
            return sb.Append(status ? "</Plates></PlateStatus>" : "</Plates></SampleOrganizerConfiguration>").ToString();
        }
    }
}
