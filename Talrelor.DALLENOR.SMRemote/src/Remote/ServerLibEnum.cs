/*
 * Numeric enumerations that the Sample Manager remote interface takes directly. They are nested in
 * ServerLibEnum, so callers name them as ServerLibEnum.X, and the Remote enums of the same names
 * build their values from these members by cast. Each enum starts at 0 unless its first member is
 * given a value (1, or 2 for ProductId), and every later member counts up by one, so inserting or
 * reordering a member shifts every value after it.
 */
namespace Talrelor.DALLENOR.Remote
{
    /// <summary>
    /// Enumerations shared with the Sample Manager server.
    /// </summary>
    public class ServerLibEnum
    {
        /// <summary>
        /// eCord states.
        /// </summary>
        public enum ECordStates
        {
            /// <summary>
            /// This follows the same order as the Remote ECordStates enum (NotPresent, Reading,
            /// Idle, Writing), so both run from 0 to 3.
            /// </summary>
            ECORD_NOT_PRESENT,
            ECORD_READING,
            ECORD_IDLE,
            ECORD_WRITING
        }

        /// <summary>
        /// Inject valve positions.
        /// </summary>
        public enum InjectValvePosition
        {
            /// <summary>
            /// The first member is pinned to 1, so LOAD is 2, INJECT is 3 and RMT_INJVLPOS_ERROR is
            /// 4.
            /// </summary>
            RMT_INJVLVPOS_BLOCKED = 1,
            RMT_INJVLVPOS_LOAD,
            RMT_INJVLVPOS_INJECT,
            RMT_INJVLPOS_ERROR
        }

        /// <summary>
        /// Manifold valves.
        /// </summary>
        public enum ManifoldValves
        {
            RMT_STRONG_FILL = 1,
            RMT_WASH_SOLVENT,
            RMT_WEAK_FILL,
            RMT_PRESSURE_ASSIST
        }

        /// <summary>
        /// Motor locations.
        /// </summary>
        public enum MotorLocations
        {
            RMT_OTHERMOTORS_HOME = 1,
            RMT_OTHERMOTORS_AWAY
        }

        /// <summary>
        /// Needle positions.
        /// </summary>
        public enum NeedlePosition
        {
            /// <summary>
            /// NONE is 0 and PIERCE_VIAL is 9; RMT_NEEDLE_LAST_ENUM is 10, one past the last
            /// position.
            /// </summary>
            RMT_NEEDLE_NONE,
            RMT_NEEDLE_DRAIN,
            RMT_NEEDLE_WASH,
            RMT_NEEDLE_SEAL,
            RMT_NEEDLE_V1,
            RMT_NEEDLE_V2,
            RMT_NEEDLE_V3,
            RMT_NEEDLE_V4,
            RMT_NEEDLE_FOOTSENSOR,
            RMT_PIERCE_VIAL,
            RMT_NEEDLE_LAST_ENUM
        }

        /// <summary>
        /// Needle types.
        /// </summary>
        public enum NeedleType
        {
            TYPE_PEEK,
            TYPE_PEEKSIL,
            TYPE_STAINLESS_STEEL_1,
            /// <summary>
            /// This equals 3, the number of needle types listed before it.
            /// </summary>
            NUMBER_OF_NEEDLE_TYPES
        }

        /// <summary>
        /// Pre-heater settings.
        /// </summary>
        public enum PreheaterSet
        {
            RMT_PREHEATER_DISABLE,
            RMT_PREHEATER_ACTIVE,
            RMT_PREHEATER_PASSIVE
        }

        /// <summary>
        /// Product ids.
        /// </summary>
        public enum ProductId
        {
            /// <summary>
            /// Numbering starts at 2, so RMT_CPSM_FL_PID is 4, RMT_SM_HXD_PID is 9 and
            /// RMT_CPSM_FTN_VEYRON is 11.
            /// </summary>
            RMT_SM_XY_PID = 2,
            RMT_SM_XY_NANO_PID,
            RMT_CPSM_FL_PID,
            RMT_CPSM_DI_PID,
            RMT_CPSM_BIO_FL_PID,
            RMT_CPSM_BIO_DI_PID,
            RMT_CPSM_NANO_FL_PID,
            RMT_SM_HXD_PID,
            RMT_CPSM_FTN_FC,
            RMT_CPSM_FTN_VEYRON
        }

        /// <summary>
        /// Sample Manager switches.
        /// </summary>
        public enum SMSwitches
        {
            /// <summary>
            /// INJ_START is 1, RMT_SW_1 to RMT_SW_4 are 2 to 5, and STOP_RUN is 6.
            /// </summary>
            RMT_SW_INJ_START = 1,
            RMT_SW_1,
            RMT_SW_2,
            RMT_SW_3,
            RMT_SW_4,
            RMT_SW_STOP_RUN
        }

        /// <summary>
        /// Sample syringe sizes.
        /// </summary>
        public enum SampleSyringeSizes
        {
            Sm12_5uL,
            Sm25uL,
            Sm50uL,
            Sm100uL,
            Sm250uL,
            Sm500uL,
            Sm1000uL,
            Sm2500uL,
            Sm5000uL,
            /// <summary>
            /// This equals 9, the count of syringe sizes from Sm12_5uL (0) through Sm5000uL (8).
            /// </summary>
            N_METER_SYRINGES
        }

        /// <summary>
        /// Sample syringe valve positions.
        /// </summary>
        public enum SampleSyringeValvePosition
        {
            RMT_SAMPSYRVLVPOS_FILL = 1,
            RMT_SAMPSYRVLVPOS_BYPASS,
            RMT_SAMPSYRVLVPOS_NEEDLE,
            RMT_SAMPSYRVLVPOS_ERROR
        }

        /// <summary>
        /// Trapping valve positions.
        /// </summary>
        public enum TrappingValvePosition
        {
            /// <summary>
            /// NOT_PRESENT takes 0, so TRAP is 1 and BLOCK is 4.
            /// </summary>
            RMT_TRAPVLV_NOT_PRESENT,
            RMT_TRAPVLVPOS_TRAP,
            RMT_TRAPVLVPOS_NO_TRAP,
            RMT_TRAPVLVPOS_ERROR,
            RMT_TRAPVLVPOS_BLOCK
        }

        /// <summary>
        /// X axis locations.
        /// </summary>
        public enum XAxisLocations
        {
            /// <summary>
            /// Both this enum and ZPrimeAxisLocations start at 1, matching the values of the Remote
            /// XAxisLocations and ZPrimeAxisLocations enums.
            /// </summary>
            RMT_XHOME = 1,
            RMT_XAWAY,
            RMT_XREF
        }

        /// <summary>
        /// Z' axis locations.
        /// </summary>
        public enum ZPrimeAxisLocations
        {
            RMT_ZPHOME = 1,
            RMT_ZPAWAY,
            RMT_ZPPLATE
        }
    }
}
