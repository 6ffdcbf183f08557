// Stand-in for the instrument server's sample manager COM library (a simulated device): the
// sample manager server object. Each instance is bound by IInstrument.Identify to the simulated
// instrument of that id, whose state all instances with the same id share.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;
using System.Xml;
using INSTRUMENTIFCLib;
using Talrelor.DALLENOR;
using Talrelor.DALLENOR.Remote;
using Sim = AcquitySMServerLib.SimulatedSampleManager;

namespace AcquitySMServerLib
{
    /// <summary>
    /// The sample manager server object: instrument, console, autosampler and diagnostics
    /// interfaces of one simulated sample manager.
    /// </summary>
    public class SMServerClass : MarshalByRefObject, ISMDiagnostics, IElevatorDiagnostics, INanoSM, IInstrument, IInstrument2, IInstrument3, IConsoleSupport, IAutoSampler, IDetector
    {
        private Sim d;

        public SMServerClass()
        {
        }

        // The object lives as long as the server process.
        public override object InitializeLifetimeService()
        {
            return null;
        }

        private void Job(string fn, string text, double secs, Action done, bool elev = false)
        {
            Step s = Sim.NewStep(fn, text, secs, done);
            s.Elev = elev;
            lock (d)
                d.Start(s);
        }

        private void Set(string key, string root, params object[] nv)
        {
            d.results[key] = Sim.Xml(root, nv);
        }

        private string Result(string key)
        {
            string xml;
            lock (d)
                return d.results.TryGetValue(key, out xml) ? xml : "";
        }

        #region IInstrument, IConsoleSupport, IAutoSampler
        public void Identify(string instrumentId, int flags) { d = Sim.Get(instrumentId); }

        public void RequestExclusive(string who, out sbyte granted)
        {
            lock (d)
            {
                granted = (sbyte)(d.owner == null || d.owner == this ? 1 : 0);
                if (granted == 1)
                    d.owner = this;
            }
        }

        public void ReleaseExclusive() { lock (d) if (d.owner == this) d.owner = null; }

        public void GetStatusDetail(out _InstrStatus status, out sbyte instrumentStatus, out string statusXml)
        {
            lock (d)
            {
                status = _InstrStatus.InstrStatus_ACTIVE;
                instrumentStatus = (sbyte)(d.error ? 5 : d.initializing ? 0 : d.Busy ? 4 : 1);
                statusXml = d.StatusXml();
            }
        }

        public void GetConfiguration(out string packedConfigXml) { lock (d) packedConfigXml = Sim.Pack(d.ConfigXml()); }
        public void GetConfigurationDetail(out string packedConfigXml) { GetConfiguration(out packedConfigXml); }
        public void GetBedLayout(out string xml) { lock (d) xml = d.bedLayout; }
        public void SetBedLayout(string xml) { lock (d) d.bedLayout = xml; }
        #endregion

        #region General, settings and maintenance
        public string GetContext() { return Path.Combine(AcquitySettings.SettingsDirectory, "Logs"); }
        public void ResetInstrument() { lock (d) d.Reset(); }

        public void ResetNVRam()
        {
            lock (d)
            {
                d.DefaultSettings();
                d.runThreshold = 0;
                Array.Clear(d.sw, 0, d.sw.Length);
                d.results.Clear();
                d.Reset();
            }
        }

        /// <summary>
        /// Runs a &lt;RunDiagnostic&gt; block (primes, temperatures, seal and needle/loop
        /// characterization) or a whole &lt;Startup&gt; block.
        /// </summary>
        public void RunDiagnostics(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlElement r = doc.DocumentElement, primes = r["Primes"] ?? r["PrimeStrongWashCycles"];
            Func<string, bool> flag = delegate(string n) { return r[n] != null && r[n].InnerText != "false"; };
            List<Step> steps = new List<Step>();
            int count = primes == null ? 0 : int.Parse(primes.InnerText);
            bool strong = flag("PrimeStrongWash"), weak = flag("PrimeWeakWash"), samp = flag("PrimeSampleSyringe");
            if (count > 0 && (strong || weak || samp))
                steps.Add(Sim.NewStep("Fid_Prime_1002", "FidState_Priming_20", 2 + 0.2 * count, delegate { Primed(count, strong, weak, samp); }));
            if (flag("CharacterizeSeal"))
                steps.Add(SealStep());
            if (flag("CharacterizeNeedleAndLoop"))
                steps.Add(CharacterizeStep());
            float t;
            lock (d)
            {
                if (r["ColumnTemperature"] != null)
                    SetColumnTemp((sbyte)((t = Sim.Num(r["ColumnTemperature"].InnerText)) > 0 ? 1 : 0), t);
                if (r["SampleTemperature"] != null)
                    SetSampleTemp((sbyte)((t = Sim.Num(r["SampleTemperature"].InnerText)) > 0 ? 1 : 0), t);
                d.chamber |= flag("LampOn");
                d.Start(steps.ToArray());
            }
        }

        private void Primed(int n, bool strong, bool weak, bool samp)
        {
            if (samp)
            {
                d.sampStrokes += n;
                d.sampLiters += n * d.syrUl * 1e-6;
                d.sampSyrFull = 0;
            }
            foreach (int v in new[] { strong ? 1 : 0, weak ? 3 : 0 })
            {
                if (v == 0)
                    continue;
                d.solCount[v] += n;
                d.solCount[2] += n;
                d.washStrokes += n;
                d.washLiters += n * 500e-6;
            }
        }

        public void DiagCommand(int group, int item, int value, int value2, string text)
        {
            // Group 4: solenoid valves 1 strong fill, 2 wash select, 3 weak fill, 4 pressure assist.
            lock (d)
                if (group == 4 && item >= 1 && item <= 4 && d.sol[item] != (value != 0))
                {
                    d.sol[item] = value != 0;
                    d.solCount[item]++;
                }
        }

        public void VisualID(int seconds) { lock (d) d.identifyUntil = DateTime.UtcNow.AddSeconds(seconds); }
        public void SetSerialNumber(string serialNumber) { lock (d) d.serial = serialNumber; }
        public void SetClockTime(uint time) { lock (d) d.clockOffset = time - Sim.UnixNow; }

        /// <summary>
        /// The service counters as text: "name: value" lines under section lines.
        /// </summary>
        public void GetDiagnosticData(out string xml)
        {
            lock (d)
            {
                int cur = (int)(DateTime.UtcNow - d.powerOn).TotalMinutes;
                xml = string.Format(CultureInfo.InvariantCulture, "Version: {0} CS: {1}\r\nSM sn: {2}\r\nTotal on mins.: {3}\r\nPower cycles: {4}\r\nInjections: {5}\r\n" +
                    "Cur on mins: {6}\r\nRun cnt. threshold: {7}\r\nTrap Valve: {8}\r\n{9}Wash solvent: {10}\r\nStrong fill: {11}\r\nWeak fill: {12}\r\nPressure assist: {13}\r\n" +
                    "Sample syringe: {14:F2}\r\nWash syringes: {15:F2}\r\nInject valve: {16}\r\nSample valve: {17}\r\nT-axis: 0 re-home: 0\r\nR-axis: 0\r\nZ-axis: 0\r\nZp-axis: 0\r\n" +
                    "Sample syringe:\r\nLost steps checks: {18}\r\nTimes lost steps: 0\r\nWash syringe:\r\nLost steps checks: {19}\r\nTimes lost steps: 0\r\nChamber temp:\r\nChanges: {20}\r\n" +
                    "Column temp:\r\nChanges: {21}\r\nColumn leak det:\r\nLeak count: {22}\r\nIs supported: {23}\r\nSample leak det:\r\nLeak count: {24}\r\nIs supported: Yes\r\n" +
                    "Auto Defrost:\r\nIs enabled: {25}\r\n",
                    d.firmware, d.checksum, d.serial, d.onMinutes + cur, d.powerCycles, d.runCounter, cur, d.runThreshold, d.trapCount,
                    d.soSerial.Length == 0 ? "" : string.Format(CultureInfo.InvariantCulture, "Compress. On Mins: {0:F1}\r\nGet plates: {1}\r\nPut Plates: {2}\r\n", d.compressMin, d.getPlates, d.putPlates),
                    d.solCount[2], d.solCount[1], d.solCount[3], d.solCount[4], d.sampLiters, d.washLiters, d.valveInj, d.valveSamp, d.sampStrokes, d.washStrokes,
                    d.chamberChanges, d.colChanges, d.colLeaks, d.hasColHeater ? "Yes" : "No", d.sampLeaks, d.autoDefrost ? "Yes" : "No");
            }
        }

        public void SetColumnTemp(sbyte on, float degC)
        {
            lock (d)
                if (d.hasColHeater)
                {
                    d.colOn = on != 0;
                    d.colSet = d.colOn ? Math.Max(d.colMin, Math.Min(d.colMax, degC)) : d.colSet;
                    d.colChanges++;
                }
        }

        public void SetSampleTemp(sbyte on, float degC)
        {
            lock (d)
                if (d.hasHC)
                {
                    d.sampOn = on != 0;
                    d.sampSet = d.sampOn ? Math.Max(4f, Math.Min(40f, degC)) : d.sampSet;
                    // The sample organizer is cooled to the compartment's set point.
                    if (d.soSerial.Length > 0) d.elevSet = d.sampOn ? d.sampSet : 0;
                    d.chamberChanges++;
                }
        }

        public void SetChamberLight(sbyte on) { lock (d) d.chamber = on != 0; }
        public void SetSpotLight(sbyte on) { lock (d) d.spot = on != 0; }
        public void SetBothLights(sbyte on) { lock (d) d.chamber = d.spot = on != 0; }
        public void TurnLightOn(sbyte on) { lock (d) d.lightPref = d.chamber = on != 0; }
        public void SetBOSPump(sbyte on) { lock (d) d.bos = on != 0; }
        public void SetPreheater(int preheaterSet) { lock (d) d.preheater = Math.Max(0, Math.Min(2, preheaterSet)); }
        public void WarnOnMissingVial(sbyte on) { lock (d) d.warnVial = on != 0; }
        public void RequireEcord(sbyte on) { lock (d) d.requireEcord = on != 0; }
        public void EnableAutoDefrost(sbyte on) { lock (d) d.autoDefrost = d.hasAutoDefrost && on != 0; }

        public void Defrost(sbyte sampleManager, sbyte elevator, float minutes)
        {
            lock (d)
                if (!d.Busy && !d.error)
                {
                    d.defrostSM = sampleManager != 0;
                    d.defrostElev = elevator != 0 && d.soSerial.Length > 0;
                    d.Start(Sim.NewStep("Fid_Defrost_1004", "FidState_Defrosting_25", minutes / 15, delegate { d.defrostSM = d.defrostElev = false; }));
                }
        }

        public void PrimeSystem(int numberOfPrimes, sbyte sampleSyringeOnly)
        {
            bool all = sampleSyringeOnly == 0;
            Job("Fid_Prime_1002", "FidState_Priming_20", 2 + 0.2 * numberOfPrimes, delegate { Primed(numberOfPrimes, all, all, true); });
        }

        public void WashNeedle(float strongWashUl, float weakWashUl)
        {
            Job("Fid_WashNeedle_1003", "FidState_Washing_21", 2 + (strongWashUl + weakWashUl) / 1000, delegate
            {
                d.washLiters += (strongWashUl + weakWashUl) * 1e-6;
                d.solCount[2]++;
                d.needlePos = 2;
            });
        }

        public void ChangeNeedle() { Job("Fid_ReplaceNeedle_1006", "FidState_Moving_27", 3, delegate { d.needlePos = 0; }); }
        public void ChangeSeal() { Job("Fid_ReplaceSeal_1007", "FidState_Moving_27", 3, delegate { d.sealInj = 0; d.results.Remove("Seal"); }); }
        public void ChangeSampleSyringe() { Job("Fid_ReplaceSampleSyringe_1008", "FidState_Moving_27", 3, delegate { d.sampLiters = 0; d.sampSyrLoc = 2; }); }
        public void ChangeWashSyringe() { Job("Fid_ReplaceWashSyringes_1009", "FidState_Moving_27", 3, delegate { d.washLiters = 0; d.washSyrLoc = 2; }); }
        public void DisableMotors() { lock (d) d.motorsOff = true; }
        public void ParkInjectValve() { lock (d) { SetInjectValvePosition((int)ServerLibEnum.InjectValvePosition.RMT_INJVLVPOS_LOAD); d.parked = true; } }
        public void SetInjCnt(int count) { lock (d) d.runCounter = count; }
        public void SetInjCntThreshold(int threshold) { lock (d) d.runThreshold = threshold; }
        public void SetNeedleSize(float microL) { lock (d) d.needleUl = microL; }
        public void SetLoopSize(float microL) { lock (d) d.loopUl = microL; }
        public void SetNeedleType(int needleType) { lock (d) d.needleType = needleType; }
        public void SetSampSyrSize(int size) { lock (d) d.SetSyringe(size); }
        #endregion

        #region Positions and motors
        public void SetInjectValvePosition(int pos) { lock (d) { d.injValve = Math.Max(1, Math.Min(4, pos)); d.parked = false; d.valveInj++; } }
        public void SetSampleSyringeValvePosition(int pos) { lock (d) { d.ssValve = Math.Max(1, Math.Min(4, pos)); d.valveSamp++; } }
        public void SetNeedlePosition(int pos) { lock (d) d.needlePos = Math.Max(0, Math.Min(Sim.Needle.Length - 1, pos)); }
        public void SetTrayPosition(int degrees) { lock (d) d.tray = (degrees % 360 + 360) % 360; }
        public void SetSwitchState(int sw, sbyte on) { lock (d) d.sw[sw] = on != 0; }
        public void XMoveDiag(int loc) { Move(ref d.xLoc, loc); }
        public void YMoveDiag(int loc) { Move(ref d.yLoc, loc); }
        public void ZMoveDiag(int loc) { Move(ref d.zLoc, loc); }
        public void ZPrimeMoveDiag(int loc) { Move(ref d.zpLoc, loc); }
        public void SampSyrMotorMoveDiag(int loc) { Move(ref d.sampSyrLoc, loc); lock (d) d.sampSyrFull = loc == 2 ? 100 : 0; }
        public void WashSyrMotorMoveDiag(int loc) { Move(ref d.washSyrLoc, loc); lock (d) d.washSyrFull = loc == 2 ? 100 : 0; }
        public void ShutterMotorMoveDiag(int loc) { Move(ref d.shutterLoc, loc); }
        public void ShuttleMotorMoveDiag(int loc) { Move(ref d.shuttleLoc, loc); }

        // A move drives the motor to a location (1 home, 2 away, 3 reference or plate) and
        // powers the motors again.
        private void Move(ref int motor, int loc)
        {
            lock (d)
            {
                motor = loc;
                d.motorsOff = false;
            }
        }
        #endregion

        #region Calibrations
        // Interactive calibrations: mode 1 teaches X, Y and Zp, mode 2 the needle Z; the module
        // stays busy until the jogged offsets are stored or it is reset.
        public void StartXYCalibration() { lock (d) if (!d.Busy && !d.error) { d.calMode = 1; d.jx = d.xOff; d.jy = d.yOff; d.jzp = d.zpOff; } }
        public void CalibrateXY() { lock (d) if (d.calMode == 1) { d.xOff = d.jx; d.yOff = d.jy; d.zpOff = d.jzp; d.calMode = 0; } }
        public void StartZCalibration() { lock (d) if (!d.Busy && !d.error) { d.calMode = 2; d.jz = d.zOff; } }
        public void JogForCalibrateZ(float mm) { lock (d) if (d.calMode == 2) d.jz += mm; }
        public void CalibrateZ() { lock (d) if (d.calMode == 2) { d.zOff = d.jz; d.calMode = 0; } }

        /// <summary>
        /// Moves an axis (1 X, 2 Y, 3 Zp) while teaching; -101 on the needle axis lowers it
        /// until the foot finds the surface.
        /// </summary>
        public void JogForCalibrateXY(int axis, float mm)
        {
            lock (d)
                if (d.calMode == 1)
                {
                    if (axis == 1) d.jx += mm;
                    else if (axis == 2) d.jy += mm;
                    else d.jzp = mm == -101f ? d.zpSurface : d.jzp + mm;
                }
        }

        public void GetCalibrateXYZpResults(out string xml)
        {
            lock (d)
            {
                bool teach = d.calMode == 1;
                xml = Sim.Xml(Identity.Info().RootElement("XYZpCalibrationResults"), "XOffset", teach ? d.jx : d.xOff, "YOffset", teach ? d.jy : d.yOff, "ZpOffset", teach ? d.jzp : d.zpOff);
            }
        }

        public void GetCalibrateZResults(out string xml) { lock (d) xml = Sim.Xml(Identity.Info().RootElement("ZCalibrationResults"), "ZOffset", d.calMode == 2 ? d.jz : d.zOff); }

        /// <summary>
        /// Tray calibration steps: 0 turns the tray to the calibration pin, 1 measures its
        /// offset, 2 stores it.
        /// </summary>
        public void CalibrateTray(int step)
        {
            Job("Fid_CalibrateTray_1205", "FidState_Calibrating_23", 3, delegate
            {
                d.tray = 0;
                if (step == 1)
                    Set("Tray", "TrayCalibrationResults", "OffsetDegrees", d.trayMech);
                else if (step == 2)
                    d.trayOff = d.trayMech;
            });
        }

        public void GetCalibrateTrayResults(out string xml) { xml = Result("Tray"); }

        public void CalibrateSystemVol(int repeats)
        {
            int n = Math.Max(1, repeats);
            Job("Fid_CalibrateSystemVolume_1012", "FidState_Characterizing_24", 2 + 0.3 * n, delegate
            {
                Set("SysVol", "SystemVolumeResults", "Repeats", n, "MeasuredSystemVolUl", d.tubingUl + d.loopUl * d.loopFactor + d.needleUl * d.needleFactor,
                    "StdDevUl", 0.05 / Math.Sqrt(n), "Pass", true);
            });
        }

        public void GetCalibrateSystemVolTestResults(out string xml) { xml = Result("SysVol"); }

        private Step CharacterizeStep()
        {
            return Sim.NewStep("Fid_CharacterizeNeedleLoop_1013", "FidState_Characterizing_24", 3.5, delegate
            {
                float loop = d.loopUl * d.loopFactor, needle = d.needleUl * d.needleFactor;
                Set("Char", "NeedleAndLoopCharacterization", "MeasuredSystemVolWithLoop", d.tubingUl + loop + needle, "MeasuredSystemVolWithOutLoop", d.tubingUl + needle,
                    "PassLoop", Math.Abs(d.loopFactor - 1f) <= 0.25f, "MeasuredLoopVolMicroL", loop, "PassNeedle", Math.Abs(d.needleFactor - 1f) <= 0.25f,
                    "MeasuredNeedleVolMicroL", needle, "LoopSizeUl", d.loopUl, "NeedleSizeUl", d.needleUl);
            });
        }

        public void SampleManagerCharacterization() { lock (d) d.Start(CharacterizeStep()); }
        public void GetSampleManagerCharacterizationResults(out string xml) { xml = Result("Char"); }

        // The seal wears with the injections made on it: it sits lower and gets softer.
        private Step SealStep()
        {
            return Sim.NewStep("Fid_CalibrateSeal_1038", "FidState_Characterizing_24", 3, delegate
            {
                float wear = d.sealInj * 2e-5f, dist = d.sealDistance - wear, k = 30f - d.sealInj * 0.002f;
                d.sealForce = k * 0.01f;
                d.sealCompression = 0.12f + wear;
                Set("Seal", "CALSEAL xmlns='http://tempuri.org/CALSEAL.xsd'", "PassCalSeal", k > 15f && dist > -1f, "Pressure", 1500f + 20f * k,
                    "DistanceToSeal_MM", dist, "SealConstant_NperMM", k, "FootOffset_MM", d.zpOff);
            });
        }

        public void CalibrateSeal() { lock (d) d.Start(SealStep()); }
        public void GetCalibrateSealResults(out string xml) { xml = Result("Seal"); }

        public void CalibrateAirSensorVol()
        {
            Job("Fid_CalibrateAirSensorVolume_1040", "FidState_Calibrating_23", 3, delegate
            {
                d.airUl = d.airPhys;
                Set("Air", "AirSensorVolumeResults", "Pass", d.airPhys >= 1f && d.airPhys <= 6f, "AirSensorVolMicroL", d.airPhys);
            });
        }

        public void GetCalibrateAirSensorVolResults(out string xml) { xml = Result("Air"); }
        #endregion

        #region Tests
        // Leak rates grow with the wear of the part: liters moved by a syringe, injections on a seal.
        private float SampleLeak { get { return 0.02f + (float)d.sampLiters * 0.5f; } }
        private float WashLeak { get { return 0.05f + (float)d.washLiters * 0.2f; } }
        private float SealLeak { get { return 0.01f + d.sealInj * 2e-5f; } }

        // Results of a static pressure test of one minute at 60 psi with the given leak rate;
        // pressure is the ending of the pressure element names.
        private object[] Static(string pre, string pressure, float rate, float vol)
        {
            return new object[] { pre + "CompressVolUl", vol * 0.02f, pre + "DecompressVolUl", vol * 0.0194f, pre + "Start" + pressure, 60f,
                pre + "End" + pressure, 60f - rate * 60f, pre + "Delta" + pressure, rate * 60f };
        }

        private void Test(string fn, string key, string root, Func<object[]> results)
        {
            Job(fn, "FidState_Testing_22", 4, delegate { Set(key, root, results()); });
        }

        public void DynamicTestSampleSyr()
        {
            Test("Fid_SampleSyrDynamicTest_1020", "SampDyn", "SampleSyringeDynamicTest", delegate
            {
                float l = SampleLeak;
                return new object[] { "PressFinished", true, "PressTestPressurePsi", 60f, "MaxPressPsi", 60f - l, "PressLeakUlMin", l,
                    "VacFinished", true, "VacTestPressurePsi", -10f, "VacMinPressPsi", -10f + l, "VacLeakUlMin", l * 0.8f };
            });
        }

        public void StaticTestSampleSyr()
        {
            Test("Fid_SampleSyrStaticTest_1021", "SampStat", "SampleSyringeStaticTest", delegate
            {
                List<object> nv = new List<object> { "TestFinished", true, "AvrLeakRateAPsiSec", SampleLeak * 0.05f };
                nv.AddRange(Static("", "PressurePsi", SampleLeak * 0.05f, d.syrUl));
                return nv.ToArray();
            });
        }

        public void DynamicTestWashSyr()
        {
            Test("Fid_WashSyrDynamicTest_1022", "WashDyn", "WashSyringeDynamicTest", delegate
            {
                float l = WashLeak;
                return new object[] { "TestPressure", 30f, "WeakFinished", true, "WeakMaxPressPsi", 30f - l, "WeakLeakRateUlMin", l,
                    "StrongFinished", true, "StrongMaxPressPsi", 30f - l * 1.1f, "StrongLeakRateUlMin", l * 1.1f };
            });
        }

        public void StaticTestWashSyr()
        {
            Test("Fid_WashSyrStaticTest_1023", "WashStat", "WashSyringeStaticTest", delegate
            {
                List<object> nv = new List<object>();
                foreach (string s in new[] { "Weak", "Strong" })
                {
                    float rate = WashLeak * (s == "Weak" ? 0.04f : 0.045f);
                    nv.AddRange(new object[] { s + "SyrFinished", true, s + "TestPressPsi", 60f, s + "AvrLeakRatePsiSec", rate });
                    nv.AddRange(Static(s, "PressPsi", rate, 500f));
                }
                return nv.ToArray();
            });
        }

        public void TestNeedleSeal()
        {
            Test("Fid_NeedleSealTest_1030", "SealDyn", "NeedleSealTest", delegate
            {
                return new object[] { "TestFinished", true, "PressurePsi", 60f - SealLeak * 10f, "CompressVolUl", d.syrUl * 0.02f, "DecompressVolUl", d.syrUl * 0.02f * (1f - SealLeak) };
            });
        }

        public void TestStaticNeedleSeal()
        {
            Test("Fid_StaticNeedleSealPressTest_1031", "SealStat", "NeedleSealStaticTest", delegate
            {
                List<object> nv = new List<object> { "TestFinished", true, "AvrLeakRateAPsiSec", SealLeak * 0.05f };
                nv.AddRange(Static("", "PressurePsi", SealLeak * 0.05f, d.syrUl));
                return nv.ToArray();
            });
        }

        public void NeedleSealReadinessTest()
        {
            Test("Fid_NeedleSealReadinessTest_1033", "SealReady", "NeedleSealReadiness", delegate
            {
                float dist = d.sealDistance - d.sealInj * 2e-5f;
                return new object[] { "Ready", d.sealInj < 5000 && dist > -1f, "SealInjections", d.sealInj, "DistanceToSeal_MM", dist };
            });
        }

        public void TestBackPressReg()
        {
            Test("Fid_BackPressRegulatorTest_1032", "Bpr", "BackPressureRegulatorTest", delegate
            {
                // The regulated pressure follows the solvent viscosity, i.e. the sample temperature.
                float avr = 1000f * (1f + (25f - d.sampTemp) * 0.01f);
                return new object[] { "TestFinished", true, "StartPressPsi", avr + 5f, "EndPressPsi", avr - 5f, "AvrPressPsi", avr, "StdDevPressPsi", 2.5f };
            });
        }

        public void HeaterCoolerUserCheck()
        {
            Test("Fid_HeaterCoolerUserCheck_1015", "HcUser", "HeaterCoolerUserCheck", delegate
            {
                return new object[] { "Pass", d.hasHC && (!d.sampOn || Math.Abs(d.sampTemp - d.sampSet) < 2f), "SampleTemperatureDegC", d.sampTemp,
                    "SampleTempSetPointDegC", d.sampSet, "AmbientTemperatureDegC", d.ambient };
            });
        }

        public void HeaterCoolerServDiagTest()
        {
            // The rates are those of the simulated heater/cooler (0.5 degrees C per second).
            Test("Fid_HeaterCoolerServiceTest_1016", "HcServ", "HeaterCoolerServiceTest", delegate
            {
                return new object[] { "HeaterPass", d.hasHC, "CoolerPass", d.hasHC, "HeatingRateDegCPerMin", d.hasHC ? 30f : 0f, "CoolingRateDegCPerMin", d.hasHC ? 30f : 0f };
            });
        }

        public void GetDynamicTestSampleSyrResults(out string xml) { xml = Result("SampDyn"); }
        public void GetStaticTestSampleSyrResults(out string xml) { xml = Result("SampStat"); }
        public void GetDynamicTestWashSyrResults(out string xml) { xml = Result("WashDyn"); }
        public void GetStaticTestWashSyrResults(out string xml) { xml = Result("WashStat"); }
        public void GetTestNeedleSealResults(out string xml) { xml = Result("SealDyn"); }
        public void GetTestStaticNeedleSealResults(out string xml) { xml = Result("SealStat"); }
        public void GetNeedleSealReadinessResults(out string xml) { xml = Result("SealReady"); }
        public void GetTestBackPressRegResults(out string xml) { xml = Result("Bpr"); }
        public void GetHeaterCoolerUserCheckResults(out string xml) { xml = Result("HcUser"); }
        public void GetHeaterCoolerServDiagTestResults(out string xml) { xml = Result("HcServ"); }
        #endregion

        #region Leak detectors
        public void EnableColumnLeakDetector(sbyte on) { SetLeakDetectConfig(on, 0); }
        public void EnableSampManLeakDetector(sbyte on) { SetLeakDetectConfig(on, 1); }
        public void EnableBothLeakDetectors(sbyte on) { lock (d) d.leakEn[0] = d.leakEn[1] = on != 0; }
        public void SetLeakDetectConfig(sbyte enable, int index) { lock (d) d.leakEn[index] = enable != 0; }
        public void CalibrateColLeakDetector() { CalibrateLeak(true, false); }
        public void CalibrateSampManLeakDetector() { CalibrateLeak(false, true); }
        public void CalibrateBothLeakDetectors() { CalibrateLeak(true, true); }
        public void GetLeakDetectorCalibResults(out string xml) { xml = Result("Leak"); }

        // Takes the dry signal of the chosen detectors as their reference; a wet one fails.
        private void CalibrateLeak(bool col, bool samp)
        {
            Job("Fid_CalibrateLeakDetectors_1014", "FidState_Calibrating_23", 3, delegate
            {
                bool[] ok = { col && d.hasColHeater && !d.leakIn[0], samp && !d.leakIn[1] };
                for (int i = 0; i < 2; i++)
                    if (ok[i])
                        d.leakRef[i] = 2.4f + 0.004f * d.ambient;
                Set("Leak", "LeakDetectorCalibration", "ColumnCalibrated", ok[0], "ColLeakDetectRefV", d.leakRef[0], "SampleCalibrated", ok[1], "SampleLeakDetectRefV", d.leakRef[1]);
            });
        }
        #endregion

        #region Column chip
        private static string Date(DateTime t)
        {
            return t.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        private void ChipAccess(ServerLibEnum.ECordStates state)
        {
            d.chipBusy = (int)state;
            d.chipBusyUntil = DateTime.UtcNow.AddSeconds(1);
        }

        /// <summary>
        /// Reads the column chip: 1 manufacturing data, 2 summary of use, 3 sample sets and user
        /// comment. Empty when no column with a chip is fitted.
        /// </summary>
        public void SCReadData(int type, out string xml)
        {
            xml = "";
            lock (d)
            {
                if (!d.ChipPresent)
                    return;
                ChipAccess(ServerLibEnum.ECordStates.ECORD_READING);
                if (type == 1)
                {
                    xml = Sim.Xml("ManufacturingData", "ColumnName", d.chipName, "PartNumber", d.chipPart, "SerialNumber", d.chipSerial);
                    return;
                }
                StringBuilder sb = new StringBuilder("<SampleSetData><SampleSets>");
                int inj = 0, samples = 0;
                float maxP = 0, maxT = 0;
                DateTime first = DateTime.MaxValue, lastInj = DateTime.MinValue, pDate = lastInj, tDate = lastInj;
                foreach (XmlElement s in d.sampleSets)
                {
                    DateTime t = DateTime.Parse(s.GetAttribute("Date"), CultureInfo.InvariantCulture);
                    float p = Sim.Num(s.GetAttribute("MaxPressurePsi")), c = Sim.Num(s.GetAttribute("MaxTemperatureDegC"));
                    inj += int.Parse(s.GetAttribute("Injections"));
                    samples += int.Parse(s.GetAttribute("Samples"));
                    if (p > maxP) { maxP = p; pDate = t; }
                    if (c > maxT) { maxT = c; tDate = t; }
                    if (t < first) first = t;
                    if (t > lastInj) lastInj = t;
                    sb.Append("<SampleSet>");
                    Sim.Els(sb, "Date", Date(t), "SampleSetName", s.GetAttribute("Name"), "UserName", s.GetAttribute("User"), "SystemName", s.GetAttribute("System"),
                        "TotalInjections", s.GetAttribute("Injections"), "TotalSamples", s.GetAttribute("Samples"), "MaxPressure", p, "MaxTemperature", c);
                    sb.Append("</SampleSet>");
                }
                Sim.Els(sb.Append("</SampleSets>"), "UserComment", d.chipComment);
                xml = type == 3 ? sb.Append("</SampleSetData>").ToString() : Sim.Xml("SummaryData", "MaxPressure", maxP, "MaxTemperature", maxT,
                    "LastMaxPressure", Date(pDate), "LastMaxTemperature", Date(tDate), "FirstInjection", Date(inj > 0 ? first : lastInj), "LastInjection", Date(lastInj),
                    "InjectCountThreshold", d.chipThreshold, "TotalInjections", inj, "TotalSamples", samples, "TotalQueues", d.sampleSets.Count);
            }
        }

        private static string Html(string title, params string[] rows)
        {
            StringBuilder sb = new StringBuilder("<HTML><HEAD><TITLE>" + title + "</TITLE></HEAD><BODY><H2>" + title + "</H2><TABLE>");
            for (int i = 0; i < rows.Length; i += 2)
                sb.Append("<TR><TD>").Append(rows[i]).Append("</TD><TD>").Append(SecurityElement.Escape(rows[i + 1])).Append("</TD></TR>");
            return sb.Append("</TABLE></BODY></HTML>").ToString();
        }

        /// <summary>
        /// Writes the quality-control documents held by the column chip to a zip file.
        /// </summary>
        public void SCReadFile(string path)
        {
            lock (d)
            {
                if (!d.ChipPresent)
                    throw new InvalidOperationException("No column chip");
                ChipAccess(ServerLibEnum.ECordStates.ECORD_READING);
                string[] docs = { "column.html", Html("Column QC Certificate", "Column", d.chipName, "Part number", d.chipPart, "Serial number", d.chipSerial, "Batch", d.chipBatch),
                    "batch.html", Html("Batch QC Report", "Batch", d.chipBatch, "Part number", d.chipPart, "Column", d.chipName) };
                using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
                    for (int i = 0; i < docs.Length; i += 2)
                        using (StreamWriter w = new StreamWriter(zip.CreateEntry(docs[i]).Open()))
                            w.Write(docs[i + 1]);
            }
        }

        private void ChipWrite(Action write)
        {
            lock (d)
                if (d.ChipPresent)
                {
                    write();
                    ChipAccess(ServerLibEnum.ECordStates.ECORD_WRITING);
                }
        }

        public void SCSetInjCntThreshold(int n) { ChipWrite(delegate { d.chipThreshold = n; }); }
        public void SCSetUserComment(string c) { ChipWrite(delegate { d.chipComment = c; }); }
        public void SCGetUserComment(out string c) { lock (d) c = d.ChipPresent ? d.chipComment : ""; }
        #endregion

        #region Sample organizer
        public void SetSampleOrganizerID(string serialNumber, string ipAddress) { lock (d) { d.soSerial = serialNumber ?? ""; d.soAddress = ipAddress ?? ""; } }
        public void GetSampleOrganizerID(out string serialNumber, out string ipAddress) { lock (d) { serialNumber = d.soSerial; ipAddress = d.soAddress; } }
        public void SetSampleOrganizerSerialNumber(string sn) { lock (d) d.soSerial = sn ?? ""; }
        public void GetSampleOrganizerConfiguration(out string xml) { lock (d) xml = d.OrganizerXml(false); }
        public void GetSampleOrganizerPlateStatus(out string xml) { lock (d) xml = d.OrganizerXml(true); }
        public void SetSampleOrganizerTemperature(float degC) { lock (d) d.elevSet = degC <= 0 ? 0 : Math.Max(4f, Math.Min(40f, degC)); }
        public void SOPlateSensor(sbyte on) { lock (d) d.plateSensorOn = on != 0; }
        public void SOSetPlateLatch(sbyte on) { MoveSampleOrganizerAxis(1, on != 0 ? 2 : 1); }
        public void SOSetDumpValve(sbyte on) { lock (d) d.dumpValve = on != 0; }
        public void SODisableShelfCheck(sbyte on) { lock (d) d.shelfCheckOff = on != 0; }

        private void Scan()
        {
            for (int i = 1; i < 22; i++)
                d.scanned[i] = i <= d.shelves ? d.phys[i] : null;
        }

        public void ConfigureSampleOrganizer() { OrganizerScan("FidState_ElevConfigure_75", delegate { d.soConfigured = true; Scan(); }); }
        public void ScanSampleOrganizer(sbyte validate) { OrganizerScan("FidState_ElevScan_83", Scan); }

        /// <summary>
        /// A scan of the shelves lasts 8 s, longer than other steps (as on a real organizer), so
        /// the console's status poll sees it while it runs.
        /// </summary>
        private void OrganizerScan(string text, Action done)
        {
            Step s = Sim.NewStep("Fid_SampleOrganizer_1300", text, 8, done);
            s.Elev = true;
            s.Secs = 8;
            lock (d)
                d.Start(s);
        }

        /// <summary>
        /// Moves the plate of a shelf (numbered 2..22) into the sample manager.
        /// </summary>
        public void GetSampleOrganizerPlate(int plate)
        {
            Job("Fid_PlateTransfer_1301", "FidState_PlateTransfer_29", 3, delegate
            {
                int r = plate - 1;
                if (d.plateInSM != 0 || r < 1 || r > 21 || d.phys[r] == null)
                    return;
                d.phys[0] = d.phys[r];
                d.phys[r] = d.scanned[r] = null;
                d.plateInSM = plate;
                d.getPlates++;
            }, true);
        }

        public void PutSampleOrganizerPlate(sbyte flag)
        {
            Job("Fid_PlateTransfer_1301", "FidState_PlateTransfer_29", 3, delegate
            {
                if (d.plateInSM == 0)
                    return;
                d.phys[d.plateInSM - 1] = d.scanned[d.plateInSM - 1] = d.phys[0];
                d.phys[0] = null;
                d.plateInSM = 0;
                d.putPlates++;
            }, true);
        }

        public void SOPlateTransfer(int cycles)
        {
            Job("Fid_PlateTransferTest_1302", "FidState_PlateTransfer_29", 2 + 0.2 * cycles, delegate
            {
                d.getPlates += cycles;
                d.putPlates += cycles;
                d.compressMin += cycles * 0.05;
            }, true);
        }

        /// <summary>
        /// Moves a transfer axis (0 lower, 1 upper = plate latch, 2 elevator transfer) to a sensor
        /// (0 none, 1 home, 2 away); the time taken is its travel over its speed.
        /// </summary>
        public void MoveSampleOrganizerAxis(int axis, int sensor)
        {
            lock (d)
            {
                if (axis == 0) { d.loAts = sensor; d.loTime = 60f / 50f; }
                else if (axis == 1) { d.upAts = sensor; d.latchTime = 5f / 20f; }
                else { d.ets = sensor; d.etsTime = 40f / 50f; }
            }
        }

        /// <summary>
        /// Moves the elevator to its home (1) or away (2) sensor, or (0) to a height in mm, while
        /// the elevator transfer axis is home.
        /// </summary>
        public void MoveSampleOrganizerZAxis(int sensor, float mm)
        {
            lock (d)
                if (d.ets == 1)
                    d.elevZ = (d.elevSensor = sensor) == 1 ? 0f : sensor == 2 ? 20f + 20 * 18.5f : mm;
        }

        public void ResetSONVRam()
        {
            lock (d)
            {
                d.soConfigured = d.plateSensorOn = d.shelfCheckOff = d.dumpValve = false;
                d.elevSet = 0;
                Array.Clear(d.scanned, 1, 21);
            }
        }
        #endregion

        public void SetTrappingValvePosition(sbyte diagnostic, int position) { lock (d) { d.trapValve = position; d.trapCount++; } }
    }
}
