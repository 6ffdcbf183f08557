/*
 * Presents one remote instrument object through an adapter that implements its several interfaces.
 * OnInitialize casts that object to IRemoteSM, ILeakDetector, IRemoteStartup and
 * IRemoteSmartColumn and keeps each cast in a field. Properties marked [RegularUpdate] return
 * GetValue<T>() from CachedRemoteAdapter2, and three of them also accept values through
 * TriggerPropertySet. Members that return nothing pass their arguments, in parameter order, to
 * TriggerMethodCall. Members that return a value or fill out parameters, along with a few unmarked
 * properties, call the cast fields directly, so they depend on OnInitialize having run first.
 */
using System.Collections;
using System.Collections.Generic;
using Talrelor.DALLENOR.Remote;
using INSTRUMENTIFCLib;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Provides a cached data model of IRemoteSM. All public interface methods
    /// are implemented using IRemoteSM automatically (generated code).
    /// </summary>
    public class CachedRemoteSMAdapter : CachedRemoteAdapter2,
                                        IRemoteSM2,
                                        IRemoteSM,
                                        IInstrumentBase2,
                                        IInstrumentBase,
                                        ILeakDetector,
                                        IRemoteStartup,
                                        IRemoteSmartColumn,
                                        IRemoteSMStatus,
                                        IInstrumentInterfaces
    {
        /// <summary>
        /// This block holds one protected field for each [RegularUpdate] property in this class, 26
        /// in all; each field has the property's name in camel case and the property's type.
        /// </summary>
        protected string autosamplerIcsStatus;
        protected string autosamplerStatusXml;
        protected string autosamplerName;
        protected string autosamplerConfig;
        protected bool hasElevator;
        protected bool hasColumnHeater;
        protected float minColumnHeaterTemp;
        protected float maxColumnHeaterTemp;
        protected string plateStatus;
        protected string bedLayout;
        protected bool isError;
        protected bool hasSampleHeaterCooler;
        protected bool hasSampleOrganizerTemp;
        protected bool hasPreHeater;
        protected ServerLibEnum.ProductId productID;
        protected string plateTraversal;
        protected bool hasTrizaic;
        protected bool isTrizaicChipConnected;
        protected float minSampleTemp;
        protected float maxSampleTemp;
        protected StState startupState;
        protected int startupStage;
        protected IInstrument2 instrumentInterface;
        protected IDetector detectorInterface;
        protected IAutoSampler autosamplerInterface;
        protected bool hasAutoDefrost;

		/// <summary>
		/// Typed views of the remote object, set by OnInitialize. Each stays null until then, and
		/// also afterwards if the object lacks that interface. In that case every direct call
		/// through the field throws NullReferenceException.
		/// </summary>
		protected IRemoteSM iRemoteSM = null;
        protected ILeakDetector iLeakDetector = null;
        protected IRemoteStartup iRemoteStartup = null;
        protected IRemoteSmartColumn iRemoteSmartColumn = null;

        #region Constructors

        /// <summary>
        /// Leaves the four interface fields null; only OnInitialize fills them.
        /// </summary>
        public CachedRemoteSMAdapter(): base()
        {
        }

        /// <summary>
        /// Called by the daemon thread created by the base class when it's time to
        /// initialize the remote interface. We need all the base class behavior as well
        /// as the creation of the remote instrument IRemote and IRemoteSM interfaces from
        /// within the daemon thread (i.e., within an MTA).
        /// </summary>
        protected override void OnInitialize(IInstrumentBase iRemote)
        {
            base.OnInitialize(iRemote);

            // Each as-cast yields null rather than throwing when the object lacks the interface,
            // so a remote can support only some of the four views. All four fields may refer to
            // the same object.
            iRemoteSM = iRemote as IRemoteSM;
            iLeakDetector = iRemote as ILeakDetector;
            iRemoteStartup = iRemote as IRemoteStartup;
            iRemoteSmartColumn = iRemote as IRemoteSmartColumn;
        }
        #endregion

        #region Cached properties
        /// <summary>
        /// Each [RegularUpdate] getter calls GetValue&lt;T&gt;() with only the property's type and
        /// no name or key, so which stored value comes back is decided inside CachedRemoteAdapter2.
        /// </summary>
        [RegularUpdate]
        public string AutosamplerIcsStatus
        {
            get
            {
                return GetValue<string>();
            }
        }

        [RegularUpdate]
        public string AutosamplerStatusXml
        {
            get
            {
                return GetValue<string>();
            }
        }

        [RegularUpdate]
        public string AutosamplerName
        {
            get
            {
                return GetValue<string>();
            }
        }

        [RegularUpdate]
        public string AutosamplerConfig
        {
            get
            {
                return GetValue<string>();
            }
        }

        [RegularUpdate]
        public bool HasElevator
        {
            get
            {
                return GetValue<bool>();
            }
        }

        [RegularUpdate]
        public bool HasColumnHeater
        {
            get
            {
                return GetValue<bool>();
            }
        }

        /// <summary>
        /// The temperature limits come back as floats. Nothing here compares them with the values
        /// later passed to SetColumnTemp or SetSampleTemp.
        /// </summary>
        [RegularUpdate]
        public float MinColumnHeaterTemp
        {
            get
            {
                return GetValue<float>();
            }
        }

        [RegularUpdate]
        public float MaxColumnHeaterTemp
        {
            get
            {
                return GetValue<float>();
            }
        }

        /// <summary>
        /// Not marked [RegularUpdate], so each read goes straight to iRemoteSM and needs
        /// OnInitialize to have set that field.
        /// </summary>
        public string PlateConfig
        {
            get
            {
                return iRemoteSM.PlateConfig;
            }
        }

        [RegularUpdate]
        public string PlateStatus
        {
            get
            {
                return GetValue<string>();
            }
        }

        /// <summary>
        /// Reads come from GetValue&lt;string&gt;(). Writes pass only the value to
        /// TriggerPropertySet, so which remote property receives it is decided inside the base
        /// class.
        /// </summary>
        [RegularUpdate]
        public string BedLayout
        {
            get
            {
                return GetValue<string>();
            }
            set
            {
                TriggerPropertySet(value);
            }
        }

        [RegularUpdate]
        public bool IsError
        {
            get
            {
                return GetValue<bool>();
            }
        }

        [RegularUpdate]
        public bool HasSampleHeaterCooler
        {
            get
            {
                return GetValue<bool>();
            }
        }

        [RegularUpdate]
        public bool HasSampleOrganizerTemp
        {
            get
            {
                return GetValue<bool>();
            }
        }

        [RegularUpdate]
        public bool HasPreHeater
        {
            get
            {
                return GetValue<bool>();
            }
        }

        [RegularUpdate]
        public bool HasAutoDefrost
        {
            get
            {
                return GetValue<bool>();
            }
        }

        [RegularUpdate]
        public ServerLibEnum.ProductId ProductID
        {
            get
            {
                return GetValue<ServerLibEnum.ProductId>();
            }
        }

        /// <summary>
        /// Settable in the same way as BedLayout and StartupStage; these three are the only
        /// properties with setters.
        /// </summary>
        [RegularUpdate]
        public string PlateTraversal
        {
            get
            {
                return GetValue<string>();
            }
            set
            {
                TriggerPropertySet(value);
            }
        }

        [RegularUpdate]
        public bool HasTrizaic
        {
            get
            {
                return GetValue<bool>();
            }
        }

        [RegularUpdate]
        public bool IsTrizaicChipConnected
        {
            get
            {
                return GetValue<bool>();
            }
        }

        [RegularUpdate]
        public float MinSampleTemp
        {
            get
            {
                return GetValue<float>();
            }
        }

        [RegularUpdate]
        public float MaxSampleTemp
        {
            get
            {
                return GetValue<float>();
            }
        }
        #endregion
        
        #region IRemoteSM interface methods
        /// <summary>
        /// Void commands pass their arguments to TriggerMethodCall in parameter order. For example,
        /// SetFlowAndValve passes bsm1, bsm2, asm and isTrapping in that order, and a changed
        /// signature needs the same order kept here.
        /// </summary>
        public void SetFlowAndValve(string bsm1, string bsm2, string asm, bool isTrapping)
        {
            TriggerMethodCall(bsm1, bsm2, asm, isTrapping);
        }

        /// <summary>
        /// Takes both set points as strings, while SetSampleTemp and SetColumnTemp take an on flag
        /// and a float. All three pass their values unchanged.
        /// </summary>
        public void SetTemperature(string columnSet, string sampleSet)
        {
            TriggerMethodCall(columnSet, sampleSet);
        }

        public void SetSampleTemp(bool on, float temp)
        {
            TriggerMethodCall(on, temp);
        }

        public void SetColumnTemp(bool on, float temp)
        {
            TriggerMethodCall(on, temp);
        }

        public void ResetAutosampler()
        {
            TriggerMethodCall();
        }

        /// <summary>
        /// Returns the remote's bool, so it calls iRemoteSM directly. By contrast,
        /// StartZCalibration returns nothing and goes through TriggerMethodCall.
        /// </summary>
        public bool StartXYCalibration()
        {
            return iRemoteSM.StartXYCalibration();
        }

        public void StartZCalibration()
        {
            TriggerMethodCall();
        }

        /// <summary>
        /// axis and mmToMove are passed as given; no limit on distance or sign is applied here.
        /// </summary>
        public void JogForCalibrateXY(Axes axis, float mmToMove)
        {
            TriggerMethodCall(axis, mmToMove);
        }

        public void JogForCalibrateZ(float mmToMove)
        {
            TriggerMethodCall(mmToMove);
        }

        public void CalibrateXY()
        {
            TriggerMethodCall();
        }

        /// <summary>
        /// resultsXml receives whatever iRemoteSM writes, and the remote's bool is returned
        /// unchanged. Every Get...Results method in this class reads its XML this direct way.
        /// </summary>
        public bool GetCalibrateXYZpResults(out string resultsXml)
        {
            return iRemoteSM.GetCalibrateXYZpResults(out resultsXml);
        }

        public void CalibrateZ()
        {
            TriggerMethodCall();
        }

        public bool GetCalibrateZResults(out string resultsXml)
        {
            return iRemoteSM.GetCalibrateZResults(out resultsXml);
        }

        /// <summary>
        /// The threshold and the count are separate plain ints; nothing here keeps the count below
        /// the threshold.
        /// </summary>
        public void SetInjCntThreshold(int threshold)
        {
            TriggerMethodCall(threshold);
        }

        public void SetInjCnt(int count)
        {
            TriggerMethodCall(count);
        }

        public void SetPressureAssistValve(bool onoff)
        {
            TriggerMethodCall(onoff);
        }

        public void SetWeakWashValve(bool onoff)
        {
            TriggerMethodCall(onoff);
        }

        public void SetStrongWashValve(bool onoff)
        {
            TriggerMethodCall(onoff);
        }

        public void SetWashSelectValve(bool onoff)
        {
            TriggerMethodCall(onoff);
        }

        /// <summary>
        /// The position is an int passed unchanged; the NonDiagnostic variant takes a bool instead.
        /// </summary>
        public void SetTrappingValvePosition(int position)
        {
            TriggerMethodCall(position);
        }

        public void SetTrappingValvePositionNonDiagnostic(bool on)
        {
            TriggerMethodCall(on);
        }

        /// <summary>
        /// Pairs with CalibrateSystemVol below: the calibration starts through TriggerMethodCall,
        /// and its results are read back here directly.
        /// </summary>
        public bool GetCalibrateSystemVolTestResults(out string resultsXml)
        {
            return iRemoteSM.GetCalibrateSystemVolTestResults(out resultsXml);
        }

        public void CalibrateSystemVol(int numRepeats)
        {
            TriggerMethodCall(numRepeats);
        }

        /// <summary>
        /// Both halves are direct: starting returns the remote's bool, then
        /// GetSampleManagerCharacterizationResults fetches the XML.
        /// </summary>
        public bool SampleManagerCharacterization()
        {
            return iRemoteSM.SampleManagerCharacterization();
        }
        
        public bool GetSampleManagerCharacterizationResults(out string resultsXml)
        {
            return iRemoteSM.GetSampleManagerCharacterizationResults(out resultsXml);
        }

        public void SetChamberLight(bool on)
        {
            TriggerMethodCall(on);
        }

        public void SetSpotLight(bool on)
        {
            TriggerMethodCall(on);
        }

        public void SetBothLights(bool on)
        {
            TriggerMethodCall(on);
        }

        public void SetBOSPump(bool on)
        {
            TriggerMethodCall(on);
        }

        /// <summary>
        /// Needle and loop sizes, in microlitres, go out as unchecked floats.
        /// </summary>
        public void SetNeedleSize(float sizeMicroL)
        {
            TriggerMethodCall(sizeMicroL);
        }

        public void SetLoopSize(float sizeMicroL)
        {
            TriggerMethodCall(sizeMicroL);
        }

        public bool CalibrateSeal()
        {
            return iRemoteSM.CalibrateSeal();
        }

        public bool GetCalibrateSealResults(out string resultsXml)
        {
            return iRemoteSM.GetCalibrateSealResults(out resultsXml);
        }

        public void PrimeAutosampler(int numberOfPrimes, bool SampSyrOnly)
        {
            TriggerMethodCall(numberOfPrimes, SampSyrOnly);
        }

        public void WashNeedle(float strongWashVolUl, float weakWashVolUl)
        {
            TriggerMethodCall(strongWashVolUl, weakWashVolUl);
        }

        public void ChangeSampleSyringe()
        {
            TriggerMethodCall();
        }

        public void ChangeWashSyringes()
        {
            TriggerMethodCall();
        }

        public void ChangeNeedle()
        {
            TriggerMethodCall();
        }

        public void DisableMotors()
        {
            TriggerMethodCall();
        }

        public void ParkInjectValve()
        {
            TriggerMethodCall();
        }

        public void SysPrep()
        {
            TriggerMethodCall();
        }

        public void RunDiagnostic(string xml)
        {
            TriggerMethodCall(xml);
        }

        /// <summary>
        /// Every test from here to GetCalibrateAirSensorVolResults is started and read back
        /// directly on iRemoteSM, and each call returns the remote's bool.
        /// </summary>
        public bool DynamicTestSampleSyr()
        {
            return iRemoteSM.DynamicTestSampleSyr();
        }

        public bool GetDynamicTestSampleSyrResults(out string resultsXml)
        {
            return iRemoteSM.GetDynamicTestSampleSyrResults(out resultsXml);
        }

        public bool StaticTestSampleSyr()
        {
            return iRemoteSM.StaticTestSampleSyr();
        }

        public bool GetStaticTestSampleSyrResults(out string resultsXml)
        {
            return iRemoteSM.GetStaticTestSampleSyrResults(out resultsXml);
        }

        public bool DynamicTestWashSyr()
        {
            return iRemoteSM.DynamicTestWashSyr();
        }

        public bool GetDynamicTestWashSyrResults(out string resultsXml)
        {
            return iRemoteSM.GetDynamicTestWashSyrResults(out resultsXml);
        }

        public bool StaticTestWashSyr()
        {
            return iRemoteSM.StaticTestWashSyr();
        }

        public bool GetStaticTestWashSyrResults(out string resultsXml)
        {
            return iRemoteSM.GetStaticTestWashSyrResults(out resultsXml);
        }

        public bool TestNeedleSeal()
        {
            return iRemoteSM.TestNeedleSeal();
        }

        public bool GetTestNeedleSealResults(out string resultsXml)
        {
            return iRemoteSM.GetTestNeedleSealResults(out resultsXml);
        }

        public bool TestStaticNeedleSeal()
        {
            return iRemoteSM.TestStaticNeedleSeal();
        }

        public bool GetTestStaticNeedleSealResults(out string resultsXml)
        {
            return iRemoteSM.GetTestStaticNeedleSealResults(out resultsXml);
        }

        public bool TestBackPressReg()
        {
            return iRemoteSM.TestBackPressReg();
        }

        public bool GetTestBackPressRegResults(out string resultsXml)
        {
            return iRemoteSM.GetTestBackPressRegResults(out resultsXml);
        }

        public bool CalibrateAirSensorVol()
        {
            return iRemoteSM.CalibrateAirSensorVol();
        }

        public bool GetCalibrateAirSensorVolResults(out string resultsXml)
        {
            return iRemoteSM.GetCalibrateAirSensorVolResults(out resultsXml);
        }

        /// <summary>
        /// These leak-detector commands belong to the IRemoteSM group and go through
        /// TriggerMethodCall. The index-based ILeakDetector members appear further down.
        /// </summary>
        public void EnableColumnLeakDetector(bool enable)
        {
            TriggerMethodCall(enable);
        }

        public void EnableSampManLeakDetector(bool enable)
        {
            TriggerMethodCall(enable);
        }

        public void EnableBothLeakDetectors(bool enable)
        {
            TriggerMethodCall(enable);
        }

        public void CalibrateColLeakDetector()
        {
            TriggerMethodCall();
        }

        public void CalibrateSampManLeakDetector()
        {
            TriggerMethodCall();
        }
        
        /// <summary>
        /// Unlike the two single calibrations above, the combined one returns a bool, so it calls
        /// iRemoteSM directly. Its results come from GetLeakDetectorCalibResults.
        /// </summary>
        public bool CalibrateBothLeakDetectors()
        {
            return iRemoteSM.CalibrateBothLeakDetectors();
        }
        
        public bool GetLeakDetectorCalibResults(out string resultsXml)
        {
            return iRemoteSM.GetLeakDetectorCalibResults(out resultsXml);
        }

        /// <summary>
        /// defrostTime is passed as given; no range is checked here.
        /// </summary>
        public void Defrost(bool sampleManager, bool elevator, float defrostTime)
        {
            TriggerMethodCall(sampleManager, elevator, defrostTime);
        }

        public bool GetDiagnosticData(out string resultsXml)
        {
            return iRemoteSM.GetDiagnosticData(out resultsXml);
        }

        public void SetSerialNumber(string serialNumber)
        {
            TriggerMethodCall(serialNumber);
        }

        public void SetSampleOrganizerID(string serialNumber, string ipAddress)
        {
            TriggerMethodCall(serialNumber, ipAddress);
        }

        /// <summary>
        /// SetSampleOrganizerID goes through TriggerMethodCall, but this method fills serialNumber
        /// and ipAddress straight from iRemoteSM.
        /// </summary>
        public void GetSampleOrganizerID(out string serialNumber, out string ipAddress)
        {
            iRemoteSM.GetSampleOrganizerID(out serialNumber, out ipAddress);
        }

        public void ConfigureSampleOrganizer()
        {
            TriggerMethodCall();
        }

        /// <summary>
        /// Returns nothing despite its name: plate goes to TriggerMethodCall like the other
        /// organizer commands.
        /// </summary>
        public void GetSampleOrganizerPlate(int plate)
        {
            TriggerMethodCall(plate);
        }

        public void PutSampleOrganizerPlate()
        {
            TriggerMethodCall();
        }

        public void SetSampleOrganizerTemperature(float temperature)
        {
            TriggerMethodCall(temperature);
        }

        /// <summary>
        /// The array comes straight from iRemoteSM, while SetSampleOrganizerWork passes its array
        /// to TriggerMethodCall.
        /// </summary>
        public int[] GetSampleOrganizerWork()
        {
            return iRemoteSM.GetSampleOrganizerWork();
        }

        public void SetSampleOrganizerWork(int[] list)
        {
            TriggerMethodCall(list);
        }

        /// <summary>
        /// The axis and sensor enums, and for the Z move a distance in millimetres, are passed
        /// unchanged.
        /// </summary>
        public void MoveSampleOrganizerAxis(SampleOrganizerAxis axis, SampleOrganizerSensor sensor)
        {
            TriggerMethodCall(axis, sensor);
        }

        public void MoveSampleOrganizerZAxis(SampleOrganizerSensor sensor, float millimeters)
        {
            TriggerMethodCall(sensor, millimeters);
        }

        public void ScanSampleOrganizer(bool validate)
        {
            TriggerMethodCall(validate);
        }

        public void SetSampleOrganizerSerialNumber(string sn)
        {
            TriggerMethodCall(sn);
        }

        /// <summary>
        /// The reset commands take no arguments, so TriggerMethodCall receives none.
        /// </summary>
        public void ResetNVRam()
        {
            TriggerMethodCall();
        }

        public void ResetSONVRam()
        {
            TriggerMethodCall();
        }

        public void ReadPlateSetup()
        {
            TriggerMethodCall();
        }

        public void WarnOnMissingVial(bool sw)
        {
            TriggerMethodCall(sw);
        }

        public void EnableAutoDefrost(bool sw)
        {
            TriggerMethodCall(sw);
        }

        public void RequireEcord(bool sw)
        {
            TriggerMethodCall(sw);
        }

        /// <summary>
        /// Valve, needle and motor moves pass their ServerLibEnum values unchanged; SetTrayPosition
        /// takes plain int degrees.
        /// </summary>
        public void SetInjectValvePosition(ServerLibEnum.InjectValvePosition position)
        {
            TriggerMethodCall(position);
        }

        public void SetSampleSyringeValvePosition(ServerLibEnum.SampleSyringeValvePosition position)
        {
            TriggerMethodCall(position);
        }

        public void SetNeedlePosition(ServerLibEnum.NeedlePosition position)
        {
            TriggerMethodCall(position);
        }

        public void SetTrayPosition(int degrees)
        {
            TriggerMethodCall(degrees);
        }

        /// <summary>
        /// Returns the remote's bool directly; the unsigned time is passed unchanged.
        /// </summary>
        public bool SetClockTime(uint time)
        {
            return iRemoteSM.SetClockTime(time);
        }

        public void XMoveDiag(ServerLibEnum.XAxisLocations location)
        {
            TriggerMethodCall(location);
        }

        public void YMoveDiag(ServerLibEnum.MotorLocations location)
        {
            TriggerMethodCall(location);
        }

        public void ZMoveDiag(ServerLibEnum.MotorLocations location)
        {
            TriggerMethodCall(location);
        }

        public void ZPrimeMoveDiag(ServerLibEnum.ZPrimeAxisLocations location)
        {
            TriggerMethodCall(location);
        }

        public void SampSyrMotorMoveDiag(ServerLibEnum.MotorLocations location)
        {
            TriggerMethodCall(location);
        }

        public void WashSyrMotorMoveDiag(ServerLibEnum.MotorLocations location)
        {
            TriggerMethodCall(location);
        }

        public void ShutterMotorMoveDiag(ServerLibEnum.MotorLocations location)
        {
            TriggerMethodCall(location);
        }

        public void ShuttleMotorMoveDiag(ServerLibEnum.MotorLocations location)
        {
            TriggerMethodCall(location);
        }

        public bool GetCalibrateTrayResults(out string resultsXml)
        {
            return iRemoteSM.GetCalibrateTrayResults(out resultsXml);
        }

        /// <summary>
        /// Each call passes one step number through TriggerMethodCall, and GetCalibrateTrayResults
        /// above reads the XML directly.
        /// </summary>
        public void CalibrateTray(int stepNumber)
        {
            TriggerMethodCall(stepNumber);
        }

        public void SetNeedleType(ServerLibEnum.NeedleType type)
        {
            TriggerMethodCall(type);
        }

        public void SetSampSyrSize(ServerLibEnum.SampleSyringeSizes size)
        {
            TriggerMethodCall(size);
        }

        /// <summary>
        /// The readiness test is started and read back with direct bool calls on iRemoteSM.
        /// </summary>
        public bool NeedleSealReadinessTest()
        {
            return iRemoteSM.NeedleSealReadinessTest();
        }

        public bool GetNeedleSealReadinessResults(out string resultsXml)
        {
            return iRemoteSM.GetNeedleSealReadinessResults(out resultsXml);
        }

        public void ChangeSeal()
        {
            TriggerMethodCall();
        }

        /// <summary>
        /// The switch enum and its on flag go out together as two arguments.
        /// </summary>
        public void SetSwitchState(ServerLibEnum.SMSwitches sw, bool bOn)
        {
            TriggerMethodCall(sw, bOn);
        }

        public void SetPreheater(ServerLibEnum.PreheaterSet setting)
        {
            TriggerMethodCall(setting);
        }

        /// <summary>
        /// Queried from the remote on every call rather than read through GetValue&lt;T&gt;().
        /// </summary>
        public bool IsCPSO()
        {
            return iRemoteSM.IsCPSO();
        }

        public void SOPlateTransfer(int cycles)
        {
            TriggerMethodCall(cycles);
        }

        /// <summary>
        /// Each organizer switch takes one bool, which is passed to TriggerMethodCall.
        /// </summary>
        public void SOPlateSensor(bool bOn)
        {
            TriggerMethodCall(bOn);
        }

        public void SOSetPlateLatch(bool bOn)
        {
            TriggerMethodCall(bOn);
        }

        public void SOSetDumpValve(bool bOn)
        {
            TriggerMethodCall(bOn);
        }

        public void SODisableShelfCheck(bool bOn)
        {
            TriggerMethodCall(bOn);
        }

        /// <summary>
        /// Names come back as an array, but SetPlateNames takes a Dictionary&lt;int, string&gt;,
        /// which it passes to TriggerMethodCall as one argument.
        /// </summary>
        public string[] GetPlateNames()
        {
            return iRemoteSM.GetPlateNames();
        }

        public void SetPlateNames(Dictionary<int, string> plates)
        {
            TriggerMethodCall(plates);
        }

        /// <summary>
        /// Each heater-cooler check starts through TriggerMethodCall, and the direct Get...Results
        /// call after it reads the XML.
        /// </summary>
        public void HeaterCoolerUserCheck()
        {
            TriggerMethodCall();
        }

        public bool GetHeaterCoolerUserCheckResults(out string resultsXml)
        {
            return iRemoteSM.GetHeaterCoolerUserCheckResults(out resultsXml);
        }

        public void HeaterCoolerServDiagTest()
        {
            TriggerMethodCall();
        }

        public bool GetHeaterCoolerServDiagTestResults(out string resultsXml)
        {
            return iRemoteSM.GetHeaterCoolerServDiagTestResults(out resultsXml);
        }

        public void TurnLightOn(bool sw)
        {
            TriggerMethodCall(sw);
        }
        #endregion

        #region ILeakDetector interface methods
        /// <summary>
        /// EnableConfig goes through TriggerMethodCall, while Config and State return per-index
        /// values straight from iLeakDetector. No bounds check on index is made here.
        /// </summary>
        public void EnableConfig(bool enable, int index)
        {
            TriggerMethodCall(enable, index);
        }

        public LeakDetectorConfig Config(int index)
        {
            return iLeakDetector.Config(index);
        }

        public LeakDetectorState State(int index)
        {
            return iLeakDetector.State(index);
        }
        #endregion

        #region IRemoteStartup definitions
        /// <summary>
        /// Read-only here, while StartupStage below can also be set.
        /// </summary>
        [RegularUpdate]
        public StState StartupState
        {
            get
            {
                return GetValue<StState>();
            }
        }

        /// <summary>
        /// Written through TriggerPropertySet and read back through GetValue&lt;int&gt;(); no order
        /// of stages is enforced here.
        /// </summary>
        [RegularUpdate]
        public int StartupStage
        {
            get
            {
                return GetValue<int>();
            }
            set
            {
                TriggerPropertySet(value);
            }
        }

        /// <summary>
        /// Returns the remote's string directly, while StoreSettings sends its xml through
        /// TriggerMethodCall, so only the restore path needs iRemoteStartup.
        /// </summary>
        public string RestoreSettings(bool isAMT, bool isShutdown)
        {
            return iRemoteStartup.RestoreSettings(isAMT, isShutdown);
        }

        public void StoreSettings(bool isAMT, bool isShutdown, string xml)
        {
            TriggerMethodCall(isAMT, isShutdown, xml);
        }

        public void ApplyMethod(bool isAMT)
        {
            TriggerMethodCall(isAMT);
        }

        /// <summary>
        /// RunStartup, RunShutdown, AdvanceStartup and LogResult return bools directly from
        /// iRemoteStartup; ApplyMethod and InterruptStartup go through TriggerMethodCall.
        /// </summary>
        public bool RunStartup(bool isAMT, bool deferSetupMethod)
        {
            return iRemoteStartup.RunStartup(isAMT, deferSetupMethod);
        }

        public bool RunShutdown(bool isAMT)
        {
            return iRemoteStartup.RunShutdown(isAMT);
        }

        public bool AdvanceStartup()
        {
            return iRemoteStartup.AdvanceStartup();
        }

        public void InterruptStartup()
        {
            TriggerMethodCall();
        }

        public void AppendMethodInfo(ArrayList stringList, string methodXML, 
                                                           string nextMethodXML)
        {
            // The ArrayList and both XML strings go to TriggerMethodCall as three arguments, and
            // the method itself returns nothing.
            TriggerMethodCall(stringList, methodXML, nextMethodXML);
        }

        public bool LogResult(bool isAMT, string functionName, string instrumentName,
                              string context)
        {
            return iRemoteStartup.LogResult(isAMT, functionName, instrumentName, context);
        }
        #endregion

        #region IRemoteSmartColumn methods
        /// <summary>
        /// The three Smart column properties, ReadSmartColumnManufacturingDataFile and
        /// GetSmartColumnUserComment call iRemoteSmartColumn on each access, so they need that
        /// field set. The two setters go through TriggerMethodCall.
        /// </summary>
        public string SmartColumnManufacturingData
        {
            get
            {
                return iRemoteSmartColumn.SmartColumnManufacturingData;
            }
        }

        public string SmartColumnSummaryData
        {
            get
            {
                return iRemoteSmartColumn.SmartColumnSummaryData;
            }
        }

        public string SmartColumnSampleSetAndCommentData
        {
            get
            {
                return iRemoteSmartColumn.SmartColumnSampleSetAndCommentData;
            }
        }

        /// <summary>
        /// Returns raw bytes from the remote rather than a string.
        /// </summary>
        public byte[] ReadSmartColumnManufacturingDataFile()
        {
            return iRemoteSmartColumn.ReadSmartColumnManufacturingDataFile();
        }

        public void SetSmartColumnInjectionCountThreshold(int injections)
        {
            TriggerMethodCall(injections);
        }

        public void SetSmartColumnUserComment(string comment)
        {
            TriggerMethodCall(comment);
        }

        public void GetSmartColumnUserComment(out string comment)
        {
            // comment is filled by the remote, while SetSmartColumnUserComment above sends its
            // text through TriggerMethodCall.
            iRemoteSmartColumn.GetSmartColumnUserComment(out comment);
        }
        #endregion

        #region Instrument interfaces
        /// <summary>
        /// The interface objects come back through the same GetValue&lt;T&gt;() path as the other
        /// [RegularUpdate] values, with T being the interface type.
        /// </summary>
        [RegularUpdate]
        public IInstrument2 InstrumentInterface
        {
            get
            {
                return GetValue<IInstrument2>();
            }
        }

        [RegularUpdate]
        public IDetector DetectorInterface
        {
            get
            {
                return GetValue<IDetector>();
            }
        }

        [RegularUpdate]
        public IAutoSampler AutosamplerInterface
        {
            get
            {
                return GetValue<IAutoSampler>();
            }
        }

        #endregion
    }
}
