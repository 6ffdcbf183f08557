/*
 * Declares what a form manager offers an instrument console: server version checks,
 * installed-hardware flags, diagnostic motor moves, valve, needle and switch settings, plate-name
 * exchange, and tray, seal and heater-cooler tests whose results come back as XML through out
 * parameters. SMGlobals.Compat obtains it by casting the form manager for a config ID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talrelor.DALLENOR.LogWriter;
using Talrelor.DALLENOR.CounterControl;

namespace Talrelor.DALLENOR
{
    public interface ISMFormManagerCompatibility
    {
        /// <summary>
        /// SMGlobals keeps the first answer from each version member in a static field and does not
        /// ask again.
        /// </summary>
        bool IsServer140 { get; }
        bool IsServer145(bool orLater);
        bool IsServer150(bool orLater);
        bool IsServer160(bool orLater);
        bool IsServer170(bool orLater);

        String ClientVersion { get; }
        String ServerVersion { get; }
        bool HasSampleHeaterCooler { get; }
        bool HasSampleOrganizerTemp { get; }
        bool HasPreHeater { get; }

        void SetTrayPosition(int degrees);
        bool SetClockTime(UInt32 time);
        bool GetCalibrateTrayResults(out string resultsXml);
        void CalibrateTray(int stepNumber);
        bool NeedleSealReadinessTest();
        bool GetNeedleSealReadinessResults(out string resultsXml);
        void ChangeSeal();
        void SetInjectValvePosition(ServerLibEnum.InjectValvePosition position);
        void SetSampleSyringeValvePosition(ServerLibEnum.SampleSyringeValvePosition position);
        void SetNeedlePosition(ServerLibEnum.NeedlePosition position);
        void XMoveDiag(ServerLibEnum.XAxisLocations location);
        void YMoveDiag(ServerLibEnum.MotorLocations location);
        void ZMoveDiag(ServerLibEnum.MotorLocations location);
        void ZPrimeMoveDiag(ServerLibEnum.ZPrimeAxisLocations location);
        void SampSyrMotorMoveDiag(ServerLibEnum.MotorLocations location);
        void WashSyrMotorMoveDiag(ServerLibEnum.MotorLocations location);
        void ShutterMotorMoveDiag(ServerLibEnum.MotorLocations location);
        void ShuttleMotorMoveDiag(ServerLibEnum.MotorLocations location);
        void SetNeedleType(ServerLibEnum.NeedleType type);
        void SetSampSyrSize(ServerLibEnum.SampleSyringeSizes size);
        void SetSwitchState(ServerLibEnum.SMSwitches sw, bool bOn);
        void SetPreheater(ServerLibEnum.PreheaterSet setting);
        bool IsCPSO();
        ServerLibEnum.ProductId ProductID { get; }
        void SOPlateTransfer(int cycles);
        void SOPlateSensor(bool bOn);

        void SOSetPlateLatch(bool bOn);
        void SOSetDumpValve(bool bOn);

        void SODisableShelfCheck(bool bOn);
        /// <summary>
        /// GetPlateNames returns names as an array and SetPlateNames takes them keyed by int, the
        /// same shapes as IPlateSetup's AvailablePlates and Plates.
        /// </summary>
        string[] GetPlateNames();
        void SetPlateNames(Dictionary<int, string> plates);
        String PlateTraversal { get; set; }
        bool HasTrizaic { get; }
        bool IsTrizaicChipConnected { get; }
        float MinSampleTemp { get; }
        float MaxSampleTemp { get; }
        void HeaterCoolerUserCheck();
        bool GetHeaterCoolerUserCheckResults(out string resultsXml);
        void HeaterCoolerServDiagTest();
        bool GetHeaterCoolerServDiagTestResults(out string resultsXml);

        void TurnLightOn(bool sw);
    }
}
