/*
 * Declares two contracts with no implementation in this file. ISMFormManagerCompatibility puts
 * server version checks, the client and server version strings, capability flags and diagnostic
 * commands behind one surface, so a caller can ask what the connected server supports before it
 * issues a version-specific call. IServerLib exposes a set of server library interfaces as
 * read-only properties.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Security.Principal;       
using INSTRUMENTIFCLib;
using AcquitySMServerLib;
using Talrelor.DALLENOR.Remote;
using ServerLib = Talrelor.DALLENOR.Remote.ServerLibEnum;

namespace Talrelor.DALLENOR
{
    public interface ISMFormManagerCompatibility
    {
        /*****Version properties*****/
        bool IsServer140 { get; }
        /// <summary>
        /// Unlike IsServer140, each of these checks takes orLater; what that argument changes is
        /// left to implementers.
        /// </summary>
        bool IsServer145(bool orLater);
        bool IsServer150(bool orLater);
        bool IsServer160(bool orLater);
        bool IsServer170(bool orLater);
            
        string ClientVersion { get; }
        string ServerVersion { get; }

        /*****Version specific properties*****/
        bool HasSampleHeaterCooler { get; }
        bool HasSampleOrganizerTemp { get; }
        bool HasPreHeater { get; }

        /*****Version specific diagnostic functions*****/
        void SetTrayPosition(int degrees);
        bool SetClockTime(uint time);
        /// <summary>
        /// Results come back through the out string, which is named as XML; what the bool return
        /// means is left to implementers, as for the other Get...Results members.
        /// </summary>
        bool GetCalibrateTrayResults(out string resultsXml);
        void CalibrateTray(int stepNumber);
        bool NeedleSealReadinessTest();
        bool GetNeedleSealReadinessResults(out string resultsXml);
        void ChangeSeal();
        void SetInjectValvePosition(Remote.ServerLibEnum.InjectValvePosition position);
        void SetSampleSyringeValvePosition(Remote.ServerLibEnum.SampleSyringeValvePosition position);
        /// <summary>
        /// ServerLib is the alias for Remote.ServerLibEnum set up in the usings, so these
        /// parameters and the fully qualified ones above name types from the same place.
        /// </summary>
        void SetNeedlePosition(ServerLib.NeedlePosition position);
        void XMoveDiag(ServerLib.XAxisLocations location);
        void YMoveDiag(ServerLib.MotorLocations location);
        void ZMoveDiag(ServerLib.MotorLocations location);
        void ZPrimeMoveDiag(ServerLib.ZPrimeAxisLocations location);
        void SampSyrMotorMoveDiag(ServerLib.MotorLocations location);
        void WashSyrMotorMoveDiag(ServerLib.MotorLocations location);
        void ShutterMotorMoveDiag(ServerLib.MotorLocations location);
        void ShuttleMotorMoveDiag(ServerLib.MotorLocations location);
        void SetNeedleType(ServerLib.NeedleType type);
        void SetSampSyrSize(ServerLib.SampleSyringeSizes size);
        void SetSwitchState(ServerLib.SMSwitches sw, bool bOn);
        void SetPreheater(ServerLib.PreheaterSet setting);
        bool IsCPSO();
        ServerLib.ProductId ProductID { get; }
        void SOPlateTransfer(int cycles);
        void SOPlateSensor(bool bOn);
        void SOSetPlateLatch(bool bOn);
        void SOSetDumpValve(bool bOn);
        void SODisableShelfCheck(bool bOn);
        /// <summary>
        /// Plate names are read as a plain array but written as a map keyed by int, so
        /// GetPlateNames output cannot be passed straight to SetPlateNames.
        /// </summary>
        string[] GetPlateNames();
        void SetPlateNames(Dictionary<int, string> plates);
        string PlateTraversal { get; set; }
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

    public interface IServerLib
    {
        ISMDiagnostics IDiag { get; }
        SMServerClass SMServerClass { get; }
        IInstrument IInstr { get; }
        IInstrument3 IInstr3 { get; }
        IDetector IDetector { get; }
        /// <summary>
        /// Has the same type as IDiag; the interface does not say whether both return one object.
        /// </summary>
        ISMDiagnostics iSMDiagnostics { get; }
        IElevatorDiagnostics iElevatorDiagnostics { get; }
        INanoSM iNanoSM { get; }
    }

}
