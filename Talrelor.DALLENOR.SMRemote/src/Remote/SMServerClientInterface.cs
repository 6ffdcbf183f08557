using System;
using System.Runtime.Remoting.Messaging; // OneWay attribute
using Talrelor.DALLENOR.Remote;
using System.Collections.Generic;

#region remoting interface
namespace Talrelor.DALLENOR.Remote
{
    /// <summary>
    /// Motion axes.
    /// </summary>
    public enum Axes
    {
        /// <summary>
        /// The enumerator for the X axis.
        /// </summary>
        XAxis = 1,
        /// <summary>
        /// The enumerator for the Y axis.
        /// </summary>
        YAxis = 2,
        /// <summary>
        /// The enumerator for the Z axis.
        /// </summary>
        ZAxis = 3
    }

    /// <summary>
    ///  enum for ecord states
    /// </summary>
    public enum ECordStates 
    {
        /// <summary>
        /// Same order and implicit values, 0 to 3, as ServerLibEnum.ECordStates.
        /// </summary>
        NotPresent,
        Reading,
        Idle,
        Writing
    }

    /// <summary>
    /// Interface between the Sample Manager server and the client.
    /// </summary>
    public interface IRemoteSM : IInstrumentBase2
    {
        //
        // Flow rate and valve setting:
        //
        /// <summary>
        /// Asks the instrument to set the flow rate and valve.
        /// Parameters may be null or an empty string, to leave unchanged.
        /// These values will be recorded at the server and may be read via
        /// IInstrumentBase.Get().
        /// </summary>
        /// <param name="bsm1">Flow rate for BSM1.</param>
        /// <param name="bsm2">Flow rate for BSM2.</param>
        /// <param name="asm">Flow rate for ASM.</param>
        /// <param name="isTrapping">Valve position string.</param>
        void SetFlowAndValve(
            string bsm1,
            string bsm2,
            string asm,
            bool isTrapping);

        /// <summary>
        /// The same two members are declared again on IRemoteSMStatus; a class implementing both
        /// can satisfy both with one property.
        /// </summary>
        string AutosamplerIcsStatus { get; }
        string AutosamplerStatusXml { get; }

        //
        // Autosampler device identification:
        //
        // Strings describing the attached autosampler's serial number and configuration.
        /// <summary>
        /// Identifies the autosampler by name, or is empty for unknown.
        /// e.g. "CM_SM_HXD", "SM_XY", "SM_X', one of the autosampler type names
        /// from AutosamplerTypes.xml.
        /// </summary>
        string AutosamplerName { get; }
        /// <summary>
        /// Long string describing the autosampler config.
        /// </summary>
        string AutosamplerConfig { get; }
        /// <summary>
        /// True if the instrument has a robotic elevator (CPSM), else false.
        /// </summary>
        bool HasElevator { get; }
        /// <summary>
        /// True if the instrument has a column heater (i.e. an autosampler)
        /// and Preferences Column Compartment is not set to Absent, else false.
        /// </summary>
        bool HasColumnHeater { get; }

        /// <summary>
        /// The column temperature range reported by the server.
        /// </summary>
        float MinColumnHeaterTemp { get; }
        float MaxColumnHeaterTemp { get; }

        //
        // Set/get methods
        //
        /// <summary>
        /// Sets the column and sample temperatures.
        /// </summary>
        [OneWay]
        void SetTemperature(
            string columnSet,
            string sampleSet);


        /// <summary>
        /// Turn on/off and set the sample temperature.
        /// </summary>
        [OneWay]
        void SetSampleTemp(bool on, float temp);

        /// <summary>
        /// Turn on/off and set the column temperature.
        /// </summary>
        [OneWay]
        void SetColumnTemp(bool on, float temp);

        /// <summary>
        /// Resets the Autosampler
        /// </summary>
        [OneWay]
        void ResetAutosampler();

        /// <summary>
        /// Start XY calibration.
        /// </summary>
        bool StartXYCalibration();

        /// <summary>
        /// Start Z calibration.
        /// </summary>
        [OneWay]
        void StartZCalibration();

        /// <summary>
        /// Jog a specified axis such that needle wraps around corner
        /// for X and Y Calibration.
        /// </summary>
        [OneWay]
        void JogForCalibrateXY(Axes axis, float mmToMove);

        /// <summary>
        /// Jog Z axis up to allow needle wrap around corner during plate calibration.
        /// </summary>
        [OneWay]
        void JogForCalibrateZ(float mmToMove);

        /// <summary>
        /// Perform Calibration XY.
        /// </summary>
        [OneWay]
        void CalibrateXY();

        /// <summary>
        /// Get Calibrate XYZp Results.
        /// </summary>
        bool GetCalibrateXYZpResults(out string resultsXml);

        /// <summary>
        /// Perform Calibration of Z.
        /// </summary>
        [OneWay]
        void CalibrateZ();

        /// <summary>
        /// Get results of the calibration of plate height on a CPSO
        /// </summary>
        bool GetCalibrateZResults(out string resultsXml);

        /// <summary>
        /// Set automated CORD injection count threshold.
        /// </summary>
        [OneWay]
        void SetInjCntThreshold(int threshold);

        /// <summary>
        /// Sets the CORD injection count.
        /// </summary>
        [OneWay]
        void SetInjCnt(int count);

        /// <summary>
        /// Sets the state of the pressure assist valve.
        /// </summary>
        [OneWay]
        void SetPressureAssistValve(bool onoff);

        /// <summary>
        /// Sets the state of the weak wash valve.
        /// </summary>
        [OneWay]
        void SetWeakWashValve(bool onoff);

        /// <summary>
        /// Sets the state of the strong wash valve.
        /// </summary>
        [OneWay]
        void SetStrongWashValve(bool onoff);

        /// <summary>
        /// Sets the state of the wash selection valve.
        /// </summary>
        [OneWay]
        void SetWashSelectValve(bool onoff);

        /// <summary>
        /// Sets the trapping valve position.
        /// </summary>
        [OneWay]
        void SetTrappingValvePosition(int position);

        /// <summary>
        /// Sets the trapping valve non dioagnostic position.
        /// </summary>
        [OneWay]
        void SetTrappingValvePositionNonDiagnostic(bool on);

        /// <summary>
        /// Gets the results of the calibrating system volume command.
        /// </summary>
        bool GetCalibrateSystemVolTestResults(out string resultsXml);

        /// <summary>
        /// Performs a calibration of the chosen pumps.
        /// </summary>
        [OneWay]
        void CalibrateSystemVol(int numRepeats);

        /// <summary>
        /// Direct the Sample Manager to execute a sequence of valve and/or flow rate settings
        /// in order to characterize the Sample Manager and measure dynamic mixing data.
        /// </summary>
        bool SampleManagerCharacterization();  // name is a historical convention; actually is "CalibrateMixing"

        /// <summary>
        /// Gets the results of Sample Manager Characterization
        /// </summary>
        bool GetSampleManagerCharacterizationResults(out string resultsXml);

        //
        // Diagnostics
        //
        /// <summary>
        /// turns on/off the chamber light.
        /// </summary>
        [OneWay]
        void SetChamberLight(bool on);

        /// <summary>
        /// turns on/off the spot light.
        /// </summary>
        [OneWay]
        void SetSpotLight(bool on);

        /// <summary>
        /// turns on/off both the chamber and spot light.
        /// </summary>
        [OneWay]
        void SetBothLights(bool on);

        /// <summary>
        /// Turns the manual BOS pump on or off
        /// </summary>
        [OneWay]
        void SetBOSPump(bool on);

        /// <summary>
        /// sets the needle size.
        /// </summary>
        [OneWay]
        void SetNeedleSize(float sizeMicroL);

        /// <summary>
        /// sets the loop Size.
        /// </summary>
        [OneWay]
        void SetLoopSize(float sizeMicroL);

        /// <summary>
        /// runs the seal calibration.
        /// </summary>
        bool CalibrateSeal();
        
        /// <summary>
        /// Gets the results of the seal calibration
        /// </summary>
        bool GetCalibrateSealResults(out string resultsXml);

        /// <summary>
        /// Initiates a prime of the autosampler washes.
        /// </summary>
        [OneWay]
        void PrimeAutosampler(
            int numberOfPrimes,
            bool SampSyrOnly);

        /// <summary>
        /// Initiates a wash.
        /// </summary>
        [OneWay]
        void WashNeedle(float strongWashVolUl, float weakWashVolUl);

        /// <summary>
        /// Initiates a change of the sample syringe
        /// </summary>
        [OneWay]
        void ChangeSampleSyringe();

        /// <summary>
        /// Initiates a change of the wash syringes
        /// </summary>
        [OneWay]
        void ChangeWashSyringes();

        /// <summary>
        /// Initiates a change of the needle
        /// </summary>
        [OneWay]
        void ChangeNeedle();
 
        /// <summary>
        /// Turns OFF all motors to allow cover removal for maintenance.
        /// </summary>
        [OneWay]
        void DisableMotors();

        /// <summary>
        /// Parks the inject valve.
        /// </summary>
        [OneWay]
        void ParkInjectValve();

        /// <summary>
        /// Initiates Autosampler to prepare it with an empty sample loop for a transit;
        /// configures things that it can from the settings file.  The application
        /// will likely need to also call other methods, e.g. PrimeSample and PrimeWash,
        /// depending on the settings in effect.
        /// </summary>
        [OneWay]
        void SysPrep();

        /// <summary>
        /// Runs a diagnostic.
        /// </summary>
        [OneWay]
        void RunDiagnostic(string xml);
        
        //
        // Dynamic Test command:
        //
        /// <summary>
        /// Performs a dynamic sample syringe test of the autosampler.
        /// </summary>
        bool DynamicTestSampleSyr();

        /// <summary>
        /// Gets the results of the dynamic sample syringe test.
        /// </summary>
        bool GetDynamicTestSampleSyrResults(out string resultsXml);

        //
        // Static Test command:
        //
        /// <summary>
        /// Runs a static sample syringe test of the autosampler.
        /// </summary>
        bool StaticTestSampleSyr();

        /// <summary>
        /// Gets the results of the static sample syringe test.
        /// </summary>
        bool GetStaticTestSampleSyrResults(out string resultsXml);

        //
        // Dynamic Test command:
        //
        /// <summary>
        /// Performs a dynamic wash test of the autosampler.
        /// </summary>
        bool DynamicTestWashSyr();

        /// <summary>
        /// Gets the results of the dynamic wash test.
        /// </summary>
        bool GetDynamicTestWashSyrResults(out string resultsXml);

        //
        // Static Test command:
        //
        /// <summary>
        /// Performs a static test of the wash syringes on the autosampler
        /// </summary>
        bool StaticTestWashSyr();

        /// <summary>
        /// Gets the results of the wash syringe static test.
        /// </summary>
        bool GetStaticTestWashSyrResults(out string resultsXml);

        /// <summary>
        /// Diagnostic test of the needle seal.
        /// </summary>
        bool TestNeedleSeal();

        /// <summary>
        /// Returns the results of the needle seal test.
        /// </summary>
        bool GetTestNeedleSealResults(out string resultsXml);

        /// <summary>
        /// Runs a diagnostic test of the static needle seal.
        /// </summary>
        bool TestStaticNeedleSeal();

        /// <summary>
        /// Gets the results of the static needle seal test
        /// </summary>
        bool GetTestStaticNeedleSealResults(out string resultsXml);

        // Back Pressure Regulator 
        /// <summary>
        /// Diagnostic test of the Back Pressure Regulator.
        /// </summary>
        bool TestBackPressReg();

        /// <summary>
        /// Returns the results of the Back Pressure Regulator test.
        /// </summary>
        bool GetTestBackPressRegResults(out string resultsXml);

        //
        // Air sensor volume test section:
        //
        /// <summary>
        /// Runs the air sensor calibration.
        /// </summary>
        bool CalibrateAirSensorVol();

        /// <summary>
        /// Gets the results of the air sensor calibration.
        /// </summary>
        bool GetCalibrateAirSensorVolResults(out string resultsXml);

        /// <summary>
        /// Enables or disables the column leak detector.
        /// </summary>
        [OneWay]
        void EnableColumnLeakDetector(bool enable);

        /// <summary>
        /// Enables or disables the sample manager leak detector.
        /// </summary>
        [OneWay]
        void EnableSampManLeakDetector(bool enable);

        /// <summary>
        /// Enables or disables the column and sample manager leak detector.
        /// </summary>
        [OneWay]
        void EnableBothLeakDetectors(bool enable);

        /// <summary>
        /// Sets up the controller board to calibrate the column leak detector.
        /// </summary>
        [OneWay]
        void CalibrateColLeakDetector();

        /// <summary>
        /// Sets up the controller board to calibrate the sample manger leak detector.
        /// </summary>
        [OneWay]
        void CalibrateSampManLeakDetector();

        /// <summary>
        /// Calibrates both leak detectors at the same time.
        /// </summary>
        bool CalibrateBothLeakDetectors();

        /// <summary>
        /// Returns the leak detector calibration results.
        /// </summary>
        bool GetLeakDetectorCalibResults(out string resultsXml);

        /// <summary>
        /// Forces a defrost in the system.
        /// Parameters are self-explanatory.
        /// </summary>
        void Defrost(bool sampleManager, bool elevator, float defrostTime);

        /// <summary>
        /// Retrieves diagnostic sensor and status data for subsequent analysis.
        /// </summary>
        bool GetDiagnosticData(out string resultsXml);

        //
        // Sample Organizer methods:
        //

        /// <summary>
        /// Sets the CPSO's serial number in the nov-ram in an attempt
        /// to be able to make the Trizaic have the same serial number as the instrument.
        /// </summary>
        [OneWay]
        void SetSerialNumber(string serialNumber);

        /// <summary>
        /// Sets the sample organizer id
        /// </summary>
        [OneWay]
        void SetSampleOrganizerID(string serialNumber, string ipAddress);

        /// <summary>
        /// Gets the sample organizer id
        /// </summary>
        void GetSampleOrganizerID(out string serialNumber, out string ipAddress);

        /// <summary>
        /// Calls the device's Configure() method.
        /// </summary>
        [OneWay]
        void ConfigureSampleOrganizer();

        /// <summary>
        /// Initiates a sample organizer plate delivery.
        /// </summary>
        [OneWay]
        void GetSampleOrganizerPlate(int plate);

        /// <summary>
        /// Initiates a sample organizer plate return.
        /// </summary>
        [OneWay]
        void PutSampleOrganizerPlate();

        /// <summary>
        /// Sets CPSO temperature setpoint.
        /// </summary>
        [OneWay]
        void SetSampleOrganizerTemperature(float temperature);

        /// <summary>
        /// Gets the worklist.
        /// </summary>
        /// <returns>the worklist</returns>
        int[] GetSampleOrganizerWork();

        /// <summary>
        /// Sets the worklist.
        /// </summary>
        [OneWay]
        void SetSampleOrganizerWork(int[] list);
        
        /// <summary>
        /// Initiates CPSO Thermal Plate Stage or Z-drive axis move.
        /// </summary>
        [OneWay]
        void MoveSampleOrganizerAxis(SampleOrganizerAxis axis, SampleOrganizerSensor sensor);

        /// <summary>
        /// Initiates CPSO Z-drive axis move a relative amount.
        /// </summary>
        [OneWay]
        void MoveSampleOrganizerZAxis(SampleOrganizerSensor sensor, float millimeters);

        /// <summary>
        /// Gets the sample organizer plate configuration.
        /// </summary>
        string PlateConfig { get; }

        /// <summary>
        /// Gets the sample organizer plate status.
        /// </summary>
        string PlateStatus { get; }

        /// <summary>
        /// Instructs the firmware to perform an activity to find out what plates are in the instrument.
        /// </summary>
        [OneWay]
        void ScanSampleOrganizer(bool validate);

        /// <summary>
        /// This will set the serial number.
        /// </summary>
        /// <param name="sn">The serial number.</param>
        [OneWay]
        void SetSampleOrganizerSerialNumber(string sn);

        /// <summary>
        /// Resets NVRam in SM software and hardware
        /// </summary>
        [OneWay]
        void ResetNVRam();

        /// <summary>
        /// Forces the sample organizer to reset itself by clearing its nov ram.
        /// </summary>
        [OneWay]
        void ResetSONVRam();

        /// <summary>
        /// Gets and sets the bed layout as assigned by the user in a string.
        /// The server determines regular or fixed spacing.
        /// </summary>
        string BedLayout { get; set; }

        /// <summary>
        /// Reads the plate setup as shown in the connected CPSO.
        /// </summary>
        void ReadPlateSetup();

        /// <summary>
        /// Sets whether to warn on a missing vial.
        /// </summary>
        void WarnOnMissingVial(bool sw);

        /// <summary>
        /// Sets whether an eCord is required.
        /// </summary>
        void RequireEcord(bool sw);

        /// <summary>
        /// True if in an operational error state (due to any event), else false.
        /// Cleared by the next set methods, especially StartUp().
        /// </summary>
        bool IsError { get; }

        /// <summary>
        /// Gets the state of whether the CPSM can have a sample heater/cooler and/or
        /// the CPSO can have a sample temperature controller, regardless of whether
        /// the PCA is enabled.  True means the appropriate control and plate configuration.
        /// is present.
        /// </summary>
        bool HasSampleHeaterCooler { get; }
        /// <summary>
        /// Paired with HasSampleHeaterCooler; both are read-only capability flags.
        /// </summary>
        bool HasSampleOrganizerTemp { get; }

        /// <summary>
        /// Gets the state of whether the CPSM has the new analytical pre-heater at inject valve
        /// Not supported by CPSO.
        /// </summary>
        bool HasPreHeater { get; }

        //
        // New diagnostic methods
        //

        /// <summary>
        /// Sets the inject valve position.
        /// </summary>
        [OneWay]
        void SetInjectValvePosition(ServerLibEnum.InjectValvePosition position);

        /// <summary>
        /// Sets the sample syringe valve position.
        /// </summary>
        [OneWay]
        void SetSampleSyringeValvePosition(ServerLibEnum.SampleSyringeValvePosition position);

        /// <summary>
        /// Sets the needle position.
        /// </summary>
        [OneWay]
        void SetNeedlePosition(ServerLibEnum.NeedlePosition position);

        /// <summary>
        /// Sets the tray position in degrees.
        /// </summary>
        [OneWay]
        void SetTrayPosition(int degrees);

        /// <summary>
        /// Sets the system clock.
        /// </summary>
        bool SetClockTime(uint time);

        /// <summary>
        /// Moves the X motor to the given location.
        /// </summary>
        [OneWay]
        void XMoveDiag(ServerLibEnum.XAxisLocations location);

        /// <summary>
        /// Moves the Y motor to the given location.
        /// </summary>
        [OneWay]
        void YMoveDiag(ServerLibEnum.MotorLocations location);

        /// <summary>
        /// Moves the Z motor to the given location.
        /// </summary>
        [OneWay]
        void ZMoveDiag(ServerLibEnum.MotorLocations location);

        /// <summary>
        /// Moves the Z' motor to the given location.
        /// </summary>
        [OneWay]
        void ZPrimeMoveDiag(ServerLibEnum.ZPrimeAxisLocations location);

        /// <summary>
        /// Moves the sample syringe motor to the given location.
        /// </summary>
        [OneWay]
        void SampSyrMotorMoveDiag(ServerLibEnum.MotorLocations location);

        /// <summary>
        /// Moves the wash syringe motor to the given location.
        /// </summary>
        [OneWay]
        void WashSyrMotorMoveDiag(ServerLibEnum.MotorLocations location);

        /// <summary>
        /// Moves the shutter motor to the given location.
        /// </summary>
        [OneWay]
        void ShutterMotorMoveDiag(ServerLibEnum.MotorLocations location);

        /// <summary>
        /// Moves the shuttle motor to the given location.
        /// </summary>
        [OneWay]
        void ShuttleMotorMoveDiag(ServerLibEnum.MotorLocations location);

        /// <summary>
        /// Gets the received calibrate tray results from the instrument.
        /// </summary>
        bool GetCalibrateTrayResults(out string resultsXml);

        /// <summary>
        /// Sets up the calibrate tray step.
        /// </summary>
        [OneWay]
        void CalibrateTray(int stepNumber);

        /// <summary>
        /// Sets a new needle size
        /// </summary>
        [OneWay]
        void SetNeedleType(ServerLibEnum.NeedleType type);

        /// <summary>
        /// Sets a new sample syringe size
        /// </summary>
        [OneWay]
        void SetSampSyrSize(ServerLibEnum.SampleSyringeSizes size);

        /// <summary>
        /// Starts the Needle Seal Readiness Test.
        /// </summary>
        bool NeedleSealReadinessTest();

        /// <summary>
        /// Returns the results of the Needle Seal Readiness Test.
        /// </summary>
        bool GetNeedleSealReadinessResults(out string resultsXml);

        /// <summary>
        /// Sends a request for a needle seal change.
        /// </summary>
        [OneWay]
        void ChangeSeal();

        /// <summary>
        /// Turns an individual Autosampler switch either on or off.
        /// </summary>
        [OneWay]
        void SetSwitchState(ServerLibEnum.SMSwitches sw, bool bOn);

        /// <summary>
        /// Sets the state of the new analytical pre-heater.
        /// </summary>
        [OneWay]
        void SetPreheater(ServerLibEnum.PreheaterSet setting);

        /// <summary>
        /// Signals whether or not the module is a Cooled Plate Sample Organizer.
        /// </summary>
        bool IsCPSO();

        /// <summary>
        /// Gets the product id.
        /// </summary>
        ServerLibEnum.ProductId ProductID { get; }

        /// <summary>
        /// Initiates the number of specified plate transfers.
        /// before returning to its home position.
        /// </summary>
        [OneWay]
        void SOPlateTransfer(int cycles);

        /// <summary>
        /// Turns on SO internal plate sensor.
        /// </summary>
        [OneWay]
        void SOPlateSensor(bool bOn);

        /// <summary>
        /// Turns on SO plate latch; alow manual activation of internal plate latch.
        /// </summary>
        [OneWay]
        void SOSetPlateLatch(bool bOn);

        /// <summary>
        /// Turns on SO dump valve.
        /// </summary>
        [OneWay]
        void SOSetDumpValve(bool bOn);

        /// <summary>
        /// For maintenance and troubleshooting, disables the CPSO shelf check.
        /// </summary>
        [OneWay]
        void SODisableShelfCheck(bool bOn);

        /// <summary>
        /// Retrieves a list of the plate names from the SO.
        /// </summary>
        string[] GetPlateNames();

        /// <summary>
        /// Sets the plate names in the SO.
        /// </summary>
        void SetPlateNames(Dictionary<int, string> plates);

        /// <summary>
        /// Sets the direction to follow the plates.
        /// </summary>
        string PlateTraversal { get; set; }

        /// <summary>
        /// True if the server was started with Trizaic enabled and the Trizaic chip is connected, otherwise false.
        /// </summary>
        bool HasTrizaic { get; }
        
        /// <summary>
        /// For agnostic test scripts.
        /// </summary>
        bool IsTrizaicChipConnected { get;  }
        
        /// <summary>
        /// For valid positioning of the temperature sliders and their tick marks, this will be the lower temperature limit.
        /// </summary>
        float MinSampleTemp { get; }
        
        /// <summary>
        /// For valid positioning of the temperature sliders and their tick marks, this will be the upper temperature limit.
        /// </summary>
        float MaxSampleTemp { get; }
        
        /// <summary>
        /// Method is asynch.
        /// </summary>
        void HeaterCoolerUserCheck();
        
        /// <summary>
        /// Method is synch. results use IInstrumentBase2.GetText();
        /// </summary>
        bool GetHeaterCoolerUserCheckResults(out string resultsXml);

        /// <summary>
        /// Method is asynch.
        /// </summary>
        void HeaterCoolerServDiagTest();

        /// <summary>
        /// Method is synch.
        /// </summary>
        bool GetHeaterCoolerServDiagTestResults(out string resultsXml);

        /// <summary>
        ///Turns the backlight on or off for the touchscreen
        /// </summary>
        void TurnLightOn(bool sw);
    }
    
    /// <summary>
    /// Expansion of IRemoteSM adding new server methods as of 1.43, for clean
    /// backward compatible startup with v1.42 clients.  If HasAutoDefrost is false,
    /// EnableAutoDefrost is a no-op.
    /// </summary>
    public interface IRemoteSM2: IRemoteSM
    {
        /// <summary>
        /// Turn on the autodefrost feature in the sample manager.
        /// </summary>
        /// <param name="sw">Yes or no, true or false.</param>
        void EnableAutoDefrost(bool sw);

        /// <summary>
        /// Tells whether the Sample Manager has the Autodefrost capability.
        /// </summary>
        bool HasAutoDefrost { get; }
    }

    /// <summary>
    /// Expansion of IRemoteSM breaking out the status methods from the configuration methods
    /// for usage by NP.ClipBoard as of 1.48.  This does not include all status methods of IRemote.
    /// </summary>
    public interface IRemoteSMStatus
    {
        /// <summary>
        /// Same signatures as on IRemoteSM, so a status-only client can use a narrower interface.
        /// </summary>
        string AutosamplerIcsStatus { get; }
        string AutosamplerStatusXml { get; }
    }

    /// <summary>
    /// Interface between the Sample Manager server and the client for 
    /// SmartColumn 
    /// </summary>
    public interface IRemoteSmartColumn
    {
        //
        // Smart column command methods.
        //

        /// <summary>
        /// Returns Manufacturing Data
        /// </summary>
        string SmartColumnManufacturingData { get; }

        /// <summary>
        /// For Data Replication
        /// </summary>
        byte[] ReadSmartColumnManufacturingDataFile();

        /// <summary>
        /// Returns Summary Data
        /// </summary>
        /// <returns>String xml returned from the SM</returns>
        string SmartColumnSummaryData { get; }

        /// <summary>
        /// Matches SCReadDataType.SampleSetAndCommentData, which is 3.
        /// </summary>
        string SmartColumnSampleSetAndCommentData { get; }

        /// <summary>
        /// Set the injection count threshold where we will inform the user that 
        /// the column has hit its injection count limit.
        /// </summary>
        [OneWay]
        void SetSmartColumnInjectionCountThreshold(int injections);

        /// <summary>
        /// Updates the smart column user comment.
        /// </summary>
        void SetSmartColumnUserComment(string comment);

        /// <summary>
        /// Gets the smart column user comment.
        /// </summary>
        void GetSmartColumnUserComment(out string comment);
    }
}
#endregion
