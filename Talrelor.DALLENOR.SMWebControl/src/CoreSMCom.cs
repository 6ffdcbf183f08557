/*
 * Gives web pages a way to run sample-manager instrument operations, with each operation addressed
 * by system name. Most methods log the call, look up the instrument through
 * GetInstrumentInterface, cast it to IRemoteSM and check IsExclusive. They forward the request to
 * the remote instrument only when IsExclusive is false; otherwise they log the refusal. Exceptions
 * in those methods are caught and logged, so callers get a default value (nothing, false or an
 * empty string) instead of an exception. Several results getters fetch a text result and also
 * write it as a diagnostic entry through a LogWriter built on the system's context. Calibration is
 * split into separate start, jog, commit and results calls, and this class keeps no state between
 * them, so any ordering is left to the caller and the instrument.
 */
using System;
using System.Text;
using System.Xml;
using Talrelor.DALLENOR.Remote;

using LCC = Talrelor.DALLENOR.LCCLogging;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Abstract base over InstrCom whose only members of its own, besides the methods, are three
    /// constants, so each call works purely from the systemname passed in and the interfaces it
    /// resolves.
    /// </summary>
    public abstract class CoreSMCom:InstrCom
    {
        /// <summary>
        /// Magnitude of a large jog step; the jog methods multiply it by +1 or -1 for direction, so
        /// posDirection=false with smallIncrement=false sends -1 * 1.0 = -1.0.
        /// </summary>
        private const float BIGSTEP = 1.0F;
        /// <summary>
        /// Magnitude of a small jog step; posDirection=true with smallIncrement=true sends +1 * 0.1
        /// = 0.1.
        /// </summary>
        private const float SMALLSTEP = 0.1F;
        /// <summary>
        /// Used only by CalibrateXYZFoot and always negated there; no other jog method combines it
        /// with the step constants.
        /// </summary>
        private const float ZFOOT = 101.0F;

        /// <summary>
        /// Sealed so derived classes cannot replace it; because GetType() returns the runtime type,
        /// a subclass defined in another assembly yields that assembly's simple name rather than
        /// this one's.
        /// </summary>
        protected sealed override string PageConfigFilename
        {
            get
            {
                return GetType().Assembly.GetName().Name;
            }
        }

        /// <summary>
        /// Resets the instrument
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        public void ResetInstrument(string systemname)
        {
            // GetInstrumentInterface is called inside the try, so a failed cast
            // (InvalidCastException) or a null interface (NullReferenceException on the
            // IsExclusive read) is logged here. Because the method returns void, the caller gets
            // no sign of failure or refusal.
            try
            {
                LCC.LogMessage(String.Format("ResetInstrument(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                // When IsExclusive is true the request is never sent; a log line is the only trace
                // of the refusal.
                if (!instr.IsExclusive)
                {
                    instr.ResetInstrument();
                }
                else
                    LCC.LogMessage("Failed to ResetInstrument because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }

        }

        /// <summary>
        /// Set the Column Temperature
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <param name="setpoint">The value to set the temperature to</param>
        public void SetColumnTemp(string systemname, float setpoint)
        {
            try
            {
                LCC.LogMessage(String.Format("SetColumnTemp(systemname={0}, setpoint={1})", systemname, setpoint), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // Any setpoint of zero or below turns column temperature control off and sends
                    // 0.0: setpoint -5 gives SetColumnTemp(false, 0.0), while 35.5 gives
                    // SetColumnTemp(true, 35.5). No upper bound is checked here.
                    if (setpoint <= 0.0F)
                        instr.SetColumnTemp(false, 0.0F);
                    else
                        instr.SetColumnTemp(true, setpoint);
                }
                else
                    LCC.LogMessage("Failed to SetColumnTemp because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }

        }
        /// <summary>
        /// Set the sample temperature
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <param name="setpoint">The value to set the temperature to</param>
        public void SetSampleTemp(string systemname, float setpoint)
        {
            try
            {
                LCC.LogMessage(String.Format("SetSampleTemp(systemname={0}, setpoint={1})", systemname, setpoint), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // Same mapping as SetColumnTemp: a setpoint of 0 or less disables control with
                    // 0.0, and a positive setpoint such as 8 enables it with 8. Any range limit is
                    // left to the instrument.
                    if (setpoint <= 0.0F)
                        instr.SetSampleTemp(false, 0.0F);
                    else
                        instr.SetSampleTemp(true, setpoint);
                }
                else
                    LCC.LogMessage("Failed to SetSampleTemp because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
        }
        /// <summary>
        /// Wash the Needle
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <param name="strongwashvolui">The strong wash value</param>
        /// <param name="weakwashvolui">The weak wash value</param>
        public void WashNeedle(string systemname, float strongwashvolui, float weakwashvolui)
        {
            try
            {
                LCC.LogMessage(String.Format("WashNeedle(systemname={0}, strongwashvolui={1}, weakwashvolui={2})", systemname, strongwashvolui, weakwashvolui), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // Both volumes are passed through unchanged; zero or negative values are not
                    // filtered here.
                    instr.WashNeedle(strongwashvolui, weakwashvolui);
                }
                else
                    LCC.LogMessage("Failed to WashNeedle because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }

        }

        /// <summary>
        /// Prime the Syringes
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <param name="numberofprimes">The number of primes to run</param>
        /// <param name="samplesyringeonly">Indicates whether we are priming the sample syringe only</param>
        public void PrimeSyringes(string systemname, int numberofprimes, bool samplesyringeonly)
        {
            try
            {
                LCC.LogMessage(String.Format("PrimeSyringes(systemname={0}, numberofprimes={1}, samplesyringeonly={2})", systemname, numberofprimes, samplesyringeonly), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // The public name says syringes, but the remote call is PrimeAutosampler;
                    // numberofprimes goes through unchecked, so a zero or negative count reaches
                    // the instrument as given.
                    instr.PrimeAutosampler(numberofprimes, samplesyringeonly);
                }
                else
                    LCC.LogMessage("Failed to PrimeSyringes because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }

        }
        /// <summary>
        /// Toggle the lights
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        public virtual void ToggleLights(string systemname)
        {
            // Virtual so a derived class can replace the toggle rule; the base version decides
            // from the current status XML rather than from any remembered state.
            try
            {
                LCC.LogMessage(String.Format("ToggleLights(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // True only when both lights currently read as on; it decides the direction of
                    // the toggle.
                    bool regionalLight = false;
                    string status = instr.StatusXml;

                    XmlDocument xmlDoc = new XmlDocument();
                    // LoadXml throws on malformed status text, and the catch below logs it, so the
                    // lights are left unchanged.
                    xmlDoc.LoadXml(status);
                    XmlNode statusTag = xmlDoc.DocumentElement;
                    // A missing element makes the indexer return null, which throws
                    // NullReferenceException; text other than "True"/"False" (case-insensitive)
                    // makes Boolean.Parse throw FormatException. Both are caught and logged.
                    if (Boolean.Parse(statusTag["IsChamberLightOn"].InnerText)
                        && Boolean.Parse(statusTag["IsSpotLightOn"].InnerText))
                        regionalLight = true;

                    // Both on turns both off; any other combination turns both on. For example,
                    // chamber light on and spot light off gives SetBothLights(true).
                    instr.SetBothLights(!regionalLight);
                }
                else
                    LCC.LogMessage("Failed to ToggleLights because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
        }
        /// <summary>
        /// Change the Needle
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        public void ChangeNeedle(string systemname)
        {
            try
            {
                LCC.LogMessage(String.Format("ChangeNeedle(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    instr.ChangeNeedle();
                }
                else
                    LCC.LogMessage("Failed to ChangeNeedle because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "SMCom");
            }
        }
        /// <summary>
        /// Change the Wash Syringe
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        public void ChangeWashSyringe(string systemname)
        {
            try
            {
                LCC.LogMessage(String.Format("ChangeWashSyringe(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    instr.ChangeWashSyringes();
                }
                else
                    LCC.LogMessage("Failed to ChangeWashSyringe because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
        }
        /// <summary>
        /// Change the Sample Syringe
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        public void ChangeSampleSyringe(string systemname)
        {
            try
            {
                LCC.LogMessage(String.Format("ChangeSampleSyringe(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    instr.ChangeSampleSyringe();
                }
                else
                    LCC.LogMessage("Failed to ChangeSampleSyringe because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
        }
        /// <summary>
        /// Calibrate the Air Sensor Volume
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        public void CalibrateAirSensorVol(string systemname)
        {
            try
            {
                LCC.LogMessage(String.Format("CalibrateAirSensorVol(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    instr.CalibrateAirSensorVol();
                }
                else
                    LCC.LogMessage("Failed to CalibrateAirSensorVol because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }

        }

        /// <summary>
        /// Get the current Status Xml
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <returns>The current Status Xml</returns>
        public String GetStatusXml(string systemname)
        {
            // Unlike most methods here, there is no try and no IsExclusive check, so status stays
            // readable while the instrument is exclusive and a failed cast propagates to the
            // caller.
            IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
            if (instr != null)
                return instr.StatusXml;
            // Empty string signals that no instrument interface was returned.
            return "";
        }

        /// <summary>
        /// Perform the Sample Manager Characterization
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <returns>Whether or not the characterization succeeded</returns>
        public bool SampleManagerCharacterization(string systemname)
        {
            try
            {
                LCC.LogMessage(String.Format("SampleManagerCharacterization(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    //First stop the pump
                    IRemoteSystem remoteSystem = GetSystemInterface(systemname).RemoteSystem;
                    // Pump 0 is stopped before characterization starts; if the stop command
                    // throws, characterization is never started and the method falls through to
                    // return false.
                    remoteSystem.Pump(0).DoCommand("<StopPump/>");

                    // The instrument's own success flag is returned as is.
                    return instr.SampleManagerCharacterization();
                }
                else
                    LCC.LogMessage("Failed to SampleManagerCharacterization because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
            // False covers three cases: characterization failed, the instrument was exclusive, or
            // an exception was caught.
            return false;
        }
        /// <summary>
        /// Gets the results from the Sample Manager Characterization
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <returns>The characterization results</returns>
        public String GetCharacterizationResults(string systemname)
        {
            // No try and no IsExclusive check here, so exceptions reach the caller; the boolean
            // result of the remote call is ignored, and whatever text comes back through the out
            // parameter is logged and returned.
            IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
            String results = "";
            instr.GetSampleManagerCharacterizationResults(out results);

            // Each call creates its own LogWriter bound to the system's context, so the diagnostic
            // entry is filed against that system.
            LogWriter m_localWriter = new LogWriter(GetSystemInterface(systemname).RemoteSystem.GetContext());
            string adminTitle = Resources.GetString("SM_CharacterizeNeedleAndLoopVolumes");

            // The entry title is the resource string prefixed with the inherited LCCLogPrefix, and
            // the instrument name is the entry's source.
            m_localWriter.Diagnostic(LCCLogPrefix+adminTitle, instr.Name, results);

            return results;
        }

        /// <summary>
        /// Gets the current runtime status of the instrument
        /// </summary>
        /// <param name="systemname">The name of system</param>
        /// <returns>The current status of the instrument</returns>
        public String GetRuntimeStatus(string systemname)
        {
            // Turns the instrument's status XML into a small Status document for the page by
            // reading the State, RunTime and FunctionTextID elements; any failure returns an empty
            // string.
            try
            {
                StringBuilder builder = new StringBuilder();
                // The writer buffers into the StringBuilder, so the Flush before
                // builder.ToString() is needed to get the complete output.
                XmlWriter writer = XmlWriter.Create(builder);
                string StatusText = "";
                bool IsRunning = false;
                double RuntimeValue = 0.0;
                bool Finished = false;

                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                string status = instr.StatusXml;

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(status);

                XmlNode statusTag = xmlDoc.DocumentElement;

                // State names come from resource enumerations and are compared to the State text
                // by exact string equality, so the status XML must carry these same strings.
                string state_Idle = Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1");
                string state_Running = Resources.GetICSEnumeration("tSystemState", "SystemStateRunning_4");
                string state_Error = Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
                if (state_Idle == null || state_Idle == "")
                {
                    state_Idle = Resources.GetICSEnumeration("tSystemState", "SystemStateIdle_1");
                }
                if (state_Running == null || state_Running == "")
                {
                    state_Running = Resources.GetICSEnumeration("tSystemState", "SystemStateRunning_4");
                }
                if (state_Error == null || state_Error == "")
                {
                    state_Error = Resources.GetICSEnumeration("tSystemState", "SystemStateError_5");
                }
                // If the State element is missing, the indexer yields null and the InnerText read
                // throws; the catch then makes the method return "".
                bool IsIdle = statusTag["State"].InnerText == state_Idle;
                bool IsMyRunning = statusTag["State"].InnerText == state_Running;
                bool IsError = statusTag["State"].InnerText == state_Error;
                bool IsSampleMgr = true;
                bool IsRuntime = false;

                // Only the running state sets IsRunning and enables reading RunTime.
                if (IsMyRunning)
                {
                    IsRunning = true;
                    IsRuntime = true;
                }
                // Idle and Error both count as Finished. A state matching none of the three
                // strings leaves IsRunning, IsError and Finished all false.
                if (IsIdle || IsError)
                    Finished = true;

                if (IsRuntime && IsSampleMgr != false)
                {
                    // RunTime is parsed with invariant culture, so "12.5" reads as 12.5 whatever
                    // the server locale; a missing or non-numeric value throws and is caught
                    // below.
                    double temp = Convert.ToDouble(statusTag["RunTime"].InnerText, System.Globalization.NumberFormatInfo.InvariantInfo);
                    // Negative runtimes are clamped: "-3" becomes 0.0, while "4.2" stays 4.2.
                    RuntimeValue = (temp < 0) ? 0.0 : temp;
                    StatusText = statusTag["FunctionTextID"].InnerText;
                }
                else
                {
                    // When not running, the function text is still reported but the runtime is
                    // forced to 0.0.
                    StatusText = statusTag["FunctionTextID"].InnerText;
                    RuntimeValue = 0.0;
                }


                // Output shape is a Status element with child elements StatusText, IsRunning,
                // IsError, RuntimeValue and Finished; the booleans come out as "True" or "False"
                // through bool.ToString.
                writer.WriteStartElement("Status");
                writer.WriteElementString("StatusText", StatusText);
                writer.WriteElementString("IsRunning", IsRunning.ToString());
                writer.WriteElementString("IsError", IsError.ToString());
                // Invariant culture keeps the decimal point as "." so the page can parse the value
                // the same way regardless of locale.
                writer.WriteElementString("RuntimeValue", RuntimeValue.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                writer.WriteElementString("Finished", Finished.ToString());
                writer.WriteEndElement();

                writer.Flush();
                return builder.ToString();
            }
            catch (Exception e)
            {
                // This method logs through TraceLog instead of LCC, so its failures appear in a
                // different log from the other methods.
                TraceLog.WriteException(e);
            }
            // Empty string is the failure result; a caller that parses the returned XML has to
            // handle it.
            return "";
        }

        /// <summary>
        /// Calibrate the Seal
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <returns>True if the calibration was successful</returns>
        public bool CalibrateSeal(string systemname)
        {
            try
            {
                LCC.LogMessage(String.Format("CalibrateSeal(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // Returns the instrument's result; refusal and exceptions both fall through to
                    // false.
                    return instr.CalibrateSeal();
                }
                else
                    LCC.LogMessage("Failed to CalibrateSeal because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
            return false;
        }

        /// <summary>
        /// Gets the Calibrate Seal Results
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <returns>The Calibrate Seal Results</returns>
        public String GetCalibrateSealResults(string systemname)
        {
            // No try and no IsExclusive check, so exceptions propagate; the remote call's return
            // value is ignored, and the out text is logged and returned whatever it holds.
            IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
            string results = "";
            instr.GetCalibrateSealResults(out results);
            String context = GetSystemInterface(systemname).RemoteSystem.GetContext();
            // The context string is written to the LCC log before it is used to build the
            // diagnostic writer.
            LCC.LogMessage("Context: " + context, "CoreSMCom");
            LogWriter m_localWriter = new LogWriter(context);

            string diagnosticEntryTitle = Resources.GetString("CharacNeedleSealLog");
            // The diagnostic entry is titled by the seal resource string with LCCLogPrefix and
            // attributed to the instrument's name.
            m_localWriter.Diagnostic(LCCLogPrefix + diagnosticEntryTitle, instr.Name, results);
            return results;
        }

        /// <summary>
        /// Performs the XY Calibration
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <returns>True if the calibration was performed</returns>
        public bool StartXYCalibration(string systemname)
        {
            try
            {
                LCC.LogMessage(String.Format("StartXYCalibration(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // Returns the instrument's answer directly; false also comes back on refusal
                    // or exception.
                    return instr.StartXYCalibration();
                }
                else
                    LCC.LogMessage("Failed to StartXYCalibration because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
            return false;
        }
        /// <summary>
        /// Jogs the X Axis
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <param name="posDirection">Indicates whether or not the system is going in a positive direction</param>
        /// <param name="smallIncrement">Indicates it is doing a small increment</param>
        public void XYMoveX(string systemname, bool posDirection, bool smallIncrement)
        {
            try
            {
                LCC.LogMessage(String.Format("XYMoveX(systemname={0}, posDirection={1}, smallIncrement={2})", systemname, posDirection, smallIncrement), "SMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // The signed step is direction times size: posDirection=true with
                    // smallIncrement=false sends +1.0 on the X axis, and posDirection=false with
                    // smallIncrement=true sends -0.1.
                    instr.JogForCalibrateXY(Axes.XAxis, (((posDirection) ? 1 : -1) * ((smallIncrement) ? SMALLSTEP : BIGSTEP)));
                }
                else
                    LCC.LogMessage("Failed to XYMoveX because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
        }
        /// <summary>
        /// Jog the Y Axis
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <param name="posDirection">Indicates whether or not the system is going in a positive direction</param>
        /// <param name="smallIncrement">Indicates it is doing a small increment</param>
        public void XYMoveY(string systemname, bool posDirection, bool smallIncrement)
        {
            try
            {
                LCC.LogMessage(String.Format("XYMoveY(systemname={0}, posDirection={1}, smallIncrement={2})", systemname, posDirection, smallIncrement), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // Same step rule as XYMoveX, applied to the Y axis through the XY calibration
                    // jog.
                    instr.JogForCalibrateXY(Axes.YAxis, (((posDirection) ? 1 : -1) * ((smallIncrement) ? SMALLSTEP : BIGSTEP)));
                }
                else
                    LCC.LogMessage("Failed to XYMoveY because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }

        }
        /// <summary>
        /// Jog the Z Axis
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <param name="posDirection">Indicates whether or not the system is going in a positive direction</param>
        /// <param name="smallIncrement">Indicates it is doing a small increment</param>
        public void XYMoveZ(string systemname, bool posDirection, bool smallIncrement)
        {
            try
            {
                LCC.LogMessage(String.Format("XYMoveZ(systemname={0}, posDirection={1}, smallIncrement={2})", systemname, posDirection, smallIncrement), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // Z moves made during XY calibration go through JogForCalibrateXY with the Z
                    // axis, unlike ZMoveZ, which uses the separate Z calibration jog.
                    instr.JogForCalibrateXY(Axes.ZAxis, (((posDirection) ? 1 : -1) * ((smallIncrement) ? SMALLSTEP : BIGSTEP)));
                }
                else
                    LCC.LogMessage("Failed to XYMoveZ because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }

        }
        /// <summary>
        /// Calibrate the XY position
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        public void CalibrateXY(string systemname)
        {
            try
            {
                LCC.LogMessage(String.Format("CalibrateXY(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // Fire-and-forget: nothing is returned, and the outcome is read later through
                    // GetCalibrateXYZpResults.
                    instr.CalibrateXY();
                }
                else
                    LCC.LogMessage("Failed to CalibrateXY because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
        }

        /// <summary>
        /// Gets the Results after calibrate the XYZP positions
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <returns>The results of calibrating the XYZP position</returns> 
        public String GetCalibrateXYZpResults(string systemname)
        {
            try
            {
                LCC.LogMessage(String.Format("GetCalibrateXYZpResults(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    string results = null;
                    // Results are logged and returned only when the remote call reports true; a
                    // false result falls through to the empty string at the end.
                    if (instr.GetCalibrateXYZpResults(out results) == true)
                    {
                        LogWriter m_localWriter = new LogWriter(GetSystemInterface(systemname).RemoteSystem.GetContext());
                        string adminTitle = Resources.GetString("CalibrateXYAndZPAxes");

                        // The diagnostic entry title comes from the CalibrateXYAndZPAxes resource
                        // with LCCLogPrefix added.
                        m_localWriter.Diagnostic(LCCLogPrefix+adminTitle, instr.Name, results);
                        return results;
                    }
                }
                else
                    LCC.LogMessage("Failed to GetCalibrateXYZpResults because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
            // Empty string covers a false result from the instrument, refusal because of
            // exclusivity, and a caught exception alike.
            return "";
        }

        /// <summary>
        /// Jog the Z axis down to the foot position
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        public void CalibrateXYZFoot(string systemname)
        {
            try
            {
                LCC.LogMessage(String.Format("CalibrateXYZFoot(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // Sends one fixed negative Z jog of ZFOOT (101) to bring the axis down to the
                    // foot position.
                    instr.JogForCalibrateXY(Axes.ZAxis, -ZFOOT);
                }
                else
                    LCC.LogMessage("Failed to CalibrateXYZFoot because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
        }
        /// <summary>
        /// Start the Z Calibration
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <returns>True If performed the Z Calibration</returns>
        public bool StartZCalibration(string systemname)
        {
            try
            {
                LCC.LogMessage(String.Format("StartZCalibration(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // True means only that this call returned without throwing; any value the
                    // remote method returns is not used.
                    instr.StartZCalibration();
                    return true;
                }
                else
                    LCC.LogMessage("Failed to StartZCalibration because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
            return false;
        }
        /// <summary>
        /// Move the Z
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <param name="posDirection">The direction to move</param>
        /// <param name="smallIncrement">Indicates a small increment</param>
        public void ZMoveZ(string systemname, bool posDirection, bool smallIncrement)
        {
            try
            {
                LCC.LogMessage(String.Format("ZMoveZ(systemname={0}, posDirection={1}, smallIncrement={2})", systemname, posDirection, smallIncrement), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // Uses the Z calibration jog, which takes no axis argument, with the same
                    // signed step rule: posDirection=false with smallIncrement=true sends -0.1.
                    instr.JogForCalibrateZ((((posDirection) ? 1 : -1) * ((smallIncrement) ? SMALLSTEP : BIGSTEP)));
                }
                else
                    LCC.LogMessage("Failed to ZMoveZ because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
        }
        /// <summary>
        /// Calibrate the Z Axis
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        public void CalibrateZ(string systemname)
        {
            try
            {
                LCC.LogMessage(String.Format("CalibrateZ(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // Nothing is returned; the outcome is read through GetCalibrateZResults.
                    instr.CalibrateZ();
                }
                else
                    LCC.LogMessage("Failed to CalibrateZ because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
        }
        /// <summary>
        /// Gets the results of calibrating the Z axis
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        /// <returns>The results of calibrating the Z Axis</returns>
        public String GetCalibrateZResults(string systemname)
        {
            try
            {
                LCC.LogMessage(String.Format("GetCalibrateZResults(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    string results = null;
                    // The results are logged and returned only when the call reports true; false
                    // gives an empty string with no log entry.
                    if (instr.GetCalibrateZResults(out results) == true)
                    {
                        LogWriter m_localWriter = new LogWriter(GetSystemInterface(systemname).RemoteSystem.GetContext());
                        // The diagnostic entry title comes from the SMCalNeedleZ_CALZ resource,
                        // prefixed with LCCLogPrefix.
                        string adminTitle = Resources.GetString("SMCalNeedleZ_CALZ");

                        m_localWriter.Diagnostic(LCCLogPrefix+ adminTitle, instr.Name, results);
                        return results;
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                    LCC.LogMessage("Failed to GetCalibrateZResults because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
            // Reached after refusal because of exclusivity or a caught exception; the caller
            // cannot tell these apart from a false result.
            return "";
        }
        /// <summary>
        /// Defrost the System
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        public void Defrost(string systemname)
        {
            try
            {
                LCC.LogMessage(String.Format("Defrost(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // All three arguments are fixed here (true, true, 60), so callers of this
                    // method cannot vary them.
                    instr.Defrost(true, true, 60);
                }
                else
                    LCC.LogMessage("Failed to Defrost because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
        }
        /// <summary>
        /// Park the injection valve
        /// </summary>
        /// <param name="systemname">The name of the system</param>
        public void ParkInjectValve(string systemname)
        {
            try
            {
                LCC.LogMessage(String.Format("ParkInjectValve(systemname={0})", systemname), "CoreSMCom");
                IRemoteSM instr = (IRemoteSM)GetInstrumentInterface(systemname);
                if (!instr.IsExclusive)
                {
                    // Forwarded with no arguments; nothing is returned, so refusal or failure
                    // shows only in the log.
                    instr.ParkInjectValve();
                }
                else
                    LCC.LogMessage("Failed to ParkInjectValve because IsExclusive=true", "CoreSMCom");
            }
            catch (Exception e)
            {
                LCC.LogException(e, "CoreSMCom");
            }
        }
    }

}
