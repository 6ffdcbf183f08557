/*
 * Client-facing copies of Sample Manager enumerations. Most members take their numeric value by
 * casting the matching ServerLibEnum member, so a value converts between the two types with a
 * plain cast and no lookup table. PumpSelection, SCReadDataType, SampleOrganizerAxis,
 * SampleOrganizerSensor and TrapValveOperation have no server counterpart and carry their own
 * numbering. The IRemoteSM setters for valve, needle, motor and syringe settings are declared with
 * the ServerLibEnum types, so the numbers here have to stay equal to the server ones.
 */
using System.Text; // StringBuilder

namespace Talrelor.DALLENOR.Remote
{
    public enum InjectValvePosition
    {
        /// <summary>
        /// Blocked through Error evaluate to 1 through 4, following the server enum; no member is
        /// 0, so the default value of this enum is not a named member.
        /// </summary>
        Blocked = (int)ServerLibEnum.InjectValvePosition.RMT_INJVLVPOS_BLOCKED,
        Load = (int)ServerLibEnum.InjectValvePosition.RMT_INJVLVPOS_LOAD,
        Inject = (int)ServerLibEnum.InjectValvePosition.RMT_INJVLVPOS_INJECT,
        Error = (int)ServerLibEnum.InjectValvePosition.RMT_INJVLPOS_ERROR
    }

    /// <summary>
    /// Manifold valves.
    /// </summary>
    public enum ManifoldValves
    {
        StrongFill = (int)ServerLibEnum.ManifoldValves.RMT_STRONG_FILL,
        WashSolvent = (int)ServerLibEnum.ManifoldValves.RMT_WASH_SOLVENT,
        WeakFill = (int)ServerLibEnum.ManifoldValves.RMT_WEAK_FILL,
        PressureAssist = (int)ServerLibEnum.ManifoldValves.RMT_PRESSURE_ASSIST
    }

    public enum MotorLocations
    {
        MHome = (int)ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_HOME,
        MAway = (int)ServerLibEnum.MotorLocations.RMT_OTHERMOTORS_AWAY
    }

    public enum NeedleType
    {
        PEEK = (int)ServerLibEnum.NeedleType.TYPE_PEEK,
        PEEKsil = (int)ServerLibEnum.NeedleType.TYPE_PEEKSIL,
        /// <summary>
        /// Only three needle types are mirrored; the server's NUMBER_OF_NEEDLE_TYPES count (3) has
        /// no member here.
        /// </summary>
        StainlessSteel = (int)ServerLibEnum.NeedleType.TYPE_STAINLESS_STEEL_1
    }

    /// <summary>
    /// Lets other applications like NP.ClipBoard set the value of the pump selection property on the server.
    /// NP.ClipBoard (and some other applications?) has some functionality that needs to know which
    /// pump to manipulate when both a BSM and ASM are present.
    /// </summary>
    public enum PumpSelection
    {
        /// <summary>
        /// There are no initializers, so BSM is 0 and ASM is 1.
        /// </summary>
        PumpSelection_BSM,
        PumpSelection_ASM
    }

    /// <summary>
    /// SCReadDataType used when requesting data from the Remote Device for Smart Column.
    /// </summary>
    public enum SCReadDataType
    {
        /// <summary>
        /// Numbering starts at 1, so SummaryData is 2 and SampleSetAndCommentData is 3.
        /// </summary>
        ManufacturingData = 1,
        SummaryData,
        SampleSetAndCommentData
    };
  
    public enum SMSwitches
    {
        SwitchInjectStart = (int)ServerLibEnum.SMSwitches.RMT_SW_INJ_START,
        Switch1 = (int)ServerLibEnum.SMSwitches.RMT_SW_1,
        Switch2 = (int)ServerLibEnum.SMSwitches.RMT_SW_2,
        Switch3 = (int)ServerLibEnum.SMSwitches.RMT_SW_3,
        /// <summary>
        /// Switch4 has no initializer, so it takes the previous value plus one: RMT_SW_3 is 4,
        /// which gives 5, the same number as the server's RMT_SW_4.
        /// </summary>
        Switch4,
        SwitchRunStopped = (int)ServerLibEnum.SMSwitches.RMT_SW_STOP_RUN
    }

    public enum SampleOrganizerAxis
    {
        /// <summary>
        /// These are explicit values 0 to 2, with no server enum to follow.
        /// </summary>
        LO_ATS = 0,
        UP_ATS = 1,
        ETS = 2
    }

    /// <summary>
    /// Sample Organizer Axis Locations.
    /// </summary>
    public enum SampleOrganizerSensor
    {
        Off = 0,
        Home = 1,
        Away = 2
    }

    public enum SampleSyringeSizes
    {
        SS12_5uL = (int)ServerLibEnum.SampleSyringeSizes.Sm12_5uL,
        SS25uL = (int)ServerLibEnum.SampleSyringeSizes.Sm25uL,
        SS50uL = (int)ServerLibEnum.SampleSyringeSizes.Sm50uL,
        SS100uL = (int)ServerLibEnum.SampleSyringeSizes.Sm100uL,
        SS250uL = (int)ServerLibEnum.SampleSyringeSizes.Sm250uL,
        SS500uL = (int)ServerLibEnum.SampleSyringeSizes.Sm500uL,
        SS1000uL = (int)ServerLibEnum.SampleSyringeSizes.Sm1000uL,
        SS2500uL = (int)ServerLibEnum.SampleSyringeSizes.Sm2500uL,
        /// <summary>
        /// SS12_5uL is 0 and SS5000uL is 8; the server's N_METER_SYRINGES (9) is not mirrored.
        /// </summary>
        SS5000uL = (int)ServerLibEnum.SampleSyringeSizes.Sm5000uL
    }

    public enum SampleSyringeValvePosition
    {
        Fill = (int)ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_FILL,
        Bypass = (int)ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_BYPASS,
        Needle = (int)ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_NEEDLE,
        Error = (int)ServerLibEnum.SampleSyringeValvePosition.RMT_SAMPSYRVLVPOS_ERROR
    }

    /// <summary>
    /// Trap valve operation.
    /// </summary>
    public enum TrapValveOperation
    {
        /// <summary>
        /// The values are implicit: NoAction is 0, Trap is 1 and System is 2.
        /// </summary>
        TrapValveOperation_NoAction,
        TrapValveOperation_Trap,
        TrapValveOperation_System
    }

    public enum XAxisLocations
    {
        XHome = (int)ServerLibEnum.XAxisLocations.RMT_XHOME,
        XAway = (int)ServerLibEnum.XAxisLocations.RMT_XAWAY,
        XReference = (int)ServerLibEnum.XAxisLocations.RMT_XREF
    }

    public enum ZPrimeAxisLocations
    {
        ZPHome = (int)ServerLibEnum.ZPrimeAxisLocations.RMT_ZPHOME,
        ZPAway = (int)ServerLibEnum.ZPrimeAxisLocations.RMT_ZPAWAY,
        ZPTopOfPlate = (int)ServerLibEnum.ZPrimeAxisLocations.RMT_ZPPLATE
    }
}
