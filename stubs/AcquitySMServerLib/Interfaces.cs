// Stand-in for the instrument server's sample manager COM library (a simulated device): the
// interop interfaces of the sample manager server object that part 009 calls.
namespace AcquitySMServerLib
{
    /// <summary>
    /// Diagnostics, maintenance, calibrations and settings of a sample manager.
    /// </summary>
    public interface ISMDiagnostics
    {
        string GetContext(); void ResetInstrument(); void ResetNVRam(); void RunDiagnostics(string xml);
        void DiagCommand(int group, int item, int value, int value2, string text); void VisualID(int seconds);
        void SetSerialNumber(string serialNumber); void SetClockTime(uint time);
        void GetDiagnosticData(out string xml); void SetColumnTemp(sbyte on, float degC);
        void SetSampleTemp(sbyte on, float degC); void SetChamberLight(sbyte on); void SetSpotLight(sbyte on);
        void SetBothLights(sbyte on); void TurnLightOn(sbyte on); void SetBOSPump(sbyte on);
        void SetPreheater(int preheaterSet); void WarnOnMissingVial(sbyte on); void RequireEcord(sbyte on);
        void EnableAutoDefrost(sbyte on); void Defrost(sbyte sampleManager, sbyte elevator, float minutes);
        void PrimeSystem(int numberOfPrimes, sbyte sampleSyringeOnly);
        void WashNeedle(float strongWashUl, float weakWashUl); void ChangeNeedle(); void ChangeSeal();
        void ChangeSampleSyringe(); void ChangeWashSyringe(); void DisableMotors(); void ParkInjectValve();
        void SetInjCnt(int count); void SetInjCntThreshold(int threshold); void SetNeedleSize(float microL);
        void SetLoopSize(float microL); void SetNeedleType(int needleType); void SetSampSyrSize(int size);
        void SetInjectValvePosition(int pos); void SetSampleSyringeValvePosition(int pos);
        void SetNeedlePosition(int pos); void SetTrayPosition(int degrees); void SetSwitchState(int sw, sbyte on);
        void XMoveDiag(int loc); void YMoveDiag(int loc); void ZMoveDiag(int loc); void ZPrimeMoveDiag(int loc);
        void SampSyrMotorMoveDiag(int loc); void WashSyrMotorMoveDiag(int loc); void ShutterMotorMoveDiag(int loc);
        void ShuttleMotorMoveDiag(int loc); void StartXYCalibration(); void JogForCalibrateXY(int axis, float mm);
        void CalibrateXY(); void GetCalibrateXYZpResults(out string xml); void StartZCalibration();
        void JogForCalibrateZ(float mm); void CalibrateZ(); void GetCalibrateZResults(out string xml);
        void CalibrateTray(int step); void GetCalibrateTrayResults(out string xml);
        void CalibrateSystemVol(int repeats); void GetCalibrateSystemVolTestResults(out string xml);
        void SampleManagerCharacterization(); void GetSampleManagerCharacterizationResults(out string xml);
        void CalibrateSeal(); void GetCalibrateSealResults(out string xml); void CalibrateAirSensorVol();
        void GetCalibrateAirSensorVolResults(out string xml); void DynamicTestSampleSyr();
        void GetDynamicTestSampleSyrResults(out string xml); void StaticTestSampleSyr();
        void GetStaticTestSampleSyrResults(out string xml); void DynamicTestWashSyr();
        void GetDynamicTestWashSyrResults(out string xml); void StaticTestWashSyr();
        void GetStaticTestWashSyrResults(out string xml); void TestNeedleSeal();
        void GetTestNeedleSealResults(out string xml); void TestStaticNeedleSeal();
        void GetTestStaticNeedleSealResults(out string xml); void NeedleSealReadinessTest();
        void GetNeedleSealReadinessResults(out string xml); void TestBackPressReg();
        void GetTestBackPressRegResults(out string xml); void HeaterCoolerUserCheck();
        void GetHeaterCoolerUserCheckResults(out string xml); void HeaterCoolerServDiagTest();
        void GetHeaterCoolerServDiagTestResults(out string xml); void EnableColumnLeakDetector(sbyte on);
        void EnableSampManLeakDetector(sbyte on); void EnableBothLeakDetectors(sbyte on);
        void CalibrateColLeakDetector(); void CalibrateSampManLeakDetector(); void CalibrateBothLeakDetectors();
        void GetLeakDetectorCalibResults(out string xml); void SetLeakDetectConfig(sbyte enable, int index);
        void SCReadData(int type, out string xml); void SCReadFile(string path); void SCSetInjCntThreshold(int n);
        void SCSetUserComment(string c); void SCGetUserComment(out string c);
    }

    /// <summary>
    /// The sample organizer (elevator) attached to a sample manager.
    /// </summary>
    public interface IElevatorDiagnostics
    {
        void SetSampleOrganizerID(string serialNumber, string ipAddress);
        void GetSampleOrganizerID(out string serialNumber, out string ipAddress); void ConfigureSampleOrganizer();
        void GetSampleOrganizerPlate(int plate); void PutSampleOrganizerPlate(sbyte flag);
        void SetSampleOrganizerTemperature(float degC); void MoveSampleOrganizerAxis(int axis, int sensor);
        void MoveSampleOrganizerZAxis(int sensor, float mm); void GetSampleOrganizerConfiguration(out string xml);
        void GetSampleOrganizerPlateStatus(out string xml); void ScanSampleOrganizer(sbyte validate);
        void SetSampleOrganizerSerialNumber(string sn); void ResetSONVRam(); void SOPlateTransfer(int cycles);
        void SOPlateSensor(sbyte on); void SOSetPlateLatch(sbyte on); void SOSetDumpValve(sbyte on);
        void SODisableShelfCheck(sbyte on);
    }

    /// <summary>
    /// The trapping valve of a nano sample manager.
    /// </summary>
    public interface INanoSM
    {
        void SetTrappingValvePosition(sbyte diagnostic, int position);
    }
}
