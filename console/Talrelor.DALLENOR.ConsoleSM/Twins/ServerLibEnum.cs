namespace Talrelor.DALLENOR
{
    /// <summary>
    /// This class contains all enum used in remote method class library.
    /// </summary>
    public class ServerLibEnum
    {
        #region remote_sm

        /// <summary>
        /// Values are implicit and sequential from zero, so inserting or reordering a member
        /// renumbers every member after it and changes the code exchanged with the instrument.
        /// </summary>
        public enum NeedlePosition : int
        {
            // These are named & must be in this order due to LISA/HyDRA differences.
            RMT_NEEDLE_NONE = 0,             // the needle has been tapered off the ends of the motors
            RMT_NEEDLE_DRAIN,                // LISA->National / Hydra->Wash Head Front- the needle has been traveled to the drain position
            RMT_NEEDLE_WASH,                 // LISA->Plate / HyDRA->Wash Head Back - the needle has been traveled to the wash position
            RMT_NEEDLE_SEAL,                 // LISA->Garage / HyDRA->Waste Head - the needle has been traveled to the end of the sleve
            RMT_NEEDLE_V1,                   // LISA->Tray_2 / HyDRA->22 Ml Reservoir - the needle has been traveled to the front of the V1 Position
            RMT_NEEDLE_V2,                   // LISA->Tray_1 / HyDRA->8 Ml Reservoir - the needle has been traveled to the front of the V2 Position
            RMT_NEEDLE_V3,                   // LISA->Stirrer / HyDRA->4 Ml Reservoir - the needle has been traveled to the front of the V3 position
            RMT_NEEDLE_V4,                   // LISA->Weak - the needle has been traveled to the back of the V1 position
            RMT_NEEDLE_FOOTSENSOR,           // Plunger-Foot  - the NeedlePlunger is at the sensor position (iff <Foot Activated> is configured)

            RMT_PIERCE_VIAL,                 // the needle has been traveled to just enough to puncher Pierced vial

            /// <summary>
            /// Sentinel equal to the number of real positions (10); it can bound loops or validate
            /// a received value, and it moves if members are added.
            /// </summary>
            RMT_NEEDLE_LAST_ENUM             // (this item ends the enum)
        };

        public enum PreheaterSet : int
        {
            RMT_PREHEATER_DISABLE = 0,
            RMT_PREHEATER_ACTIVE,
            RMT_PREHEATER_PASSIVE
        };

        public enum ZPrimeAxisLocations : int
        {
            /// <summary>
            /// Numbering starts at 1 here, so zero is not a valid axis location.
            /// </summary>
            RMT_ZPHOME = 1,                  // the motor has been moved to the ZP Park Location
            RMT_ZPAWAY,                      // the motor has been moved to the end EOT 
            RMT_ZPPLATE                      // the motor has been moved to the Plate/Rack Position

        };

        public enum MotorLocations : int
        {
            RMT_OTHERMOTORS_HOME = 1,       // the motor has been moved to the HOME position
            RMT_OTHERMOTORS_AWAY            // the motor has been movein CLOCKWISE 10000 steps 

        };

        public enum XAxisLocations : int
        {
            RMT_XHOME = 1,                  // the X-axis has been moved to the X-Park Location
            RMT_XAWAY,                      // the X-axis has been moved to the EOT
            RMT_XREF                        // the X-axis has been moved to the Sample Reference Position

        };

        public enum InjectValvePosition : int
        {
            RMT_INJVLVPOS_BLOCKED = 1,
            RMT_INJVLVPOS_LOAD,
            RMT_INJVLVPOS_INJECT,
            /// <summary>
            /// Spelled without the S used by the other members; renaming it breaks any code that
            /// refers to it by name.
            /// </summary>
            RMT_INJVLPOS_ERROR
        };

        public enum TrappingValvePosition : int
        {
            /// <summary>
            /// Zero means no trapping valve is fitted; actual positions start at 1.
            /// </summary>
            RMT_TRAPVLV_NOT_PRESENT = 0,
            RMT_TRAPVLVPOS_TRAP = 1,
            RMT_TRAPVLVPOS_NO_TRAP,
            RMT_TRAPVLVPOS_ERROR,
            RMT_TRAPVLVPOS_BLOCK

        };

        public enum ManifoldValves : int
        {
            RMT_STRONG_FILL = 1,
            RMT_WASH_SOLVENT,
            RMT_WEAK_FILL,
            RMT_PRESSURE_ASSIST
        };

        public enum SampleSyringeValvePosition : int
        {
            RMT_SAMPSYRVLVPOS_FILL = 1,
            RMT_SAMPSYRVLVPOS_BYPASS,
            RMT_SAMPSYRVLVPOS_NEEDLE,
            RMT_SAMPSYRVLVPOS_ERROR
        };

        public enum SampleSyringeSizes : int
        {
            /// <summary>
            /// Sizes are numbered by position from zero (Sm12_5uL is 0, Sm5000uL is 8), so a new
            /// size must go at the end to keep existing codes.
            /// </summary>
            Sm12_5uL, Sm25uL, Sm50uL, Sm100uL, Sm250uL, Sm500uL, Sm1000uL, Sm2500uL, Sm5000uL,
            /// <summary>
            /// Count sentinel: with nine sizes starting at zero it equals 9, so any value below it
            /// is a valid syringe index.
            /// </summary>
            N_METER_SYRINGES
        };
        public enum NeedleType : int
        {
            TYPE_PEEK = 0,
            TYPE_PEEKSIL,
            TYPE_STAINLESS_STEEL_1,
            /// <summary>
            /// Count sentinel equal to 3; a new needle type added before it raises the count
            /// automatically.
            /// </summary>
            NUMBER_OF_NEEDLE_TYPES
        };

        public enum SMSwitches : int
        {
            RMT_SW_INJ_START = 1,
            RMT_SW_1,
            RMT_SW_2,
            RMT_SW_3,
            RMT_SW_4,
            RMT_SW_STOP_RUN
        };

        public enum ECordStates : int
        {
            /// <summary>
            /// Zero means no data chip is present; the other states follow as 1 to 3.
            /// </summary>
            ECORD_NOT_PRESENT = 0,
            ECORD_READING,
            ECORD_IDLE,
            ECORD_WRITING
        };

        public enum ProductId : int
        {
            /// <summary>
            /// Explicit values pin each identifier to its code, so these members can be reordered
            /// without changing what is sent.
            /// </summary>
            RMT_SM_XY_PID = 2,
            RMT_SM_XY_NANO_PID = 3,
            RMT_CPSM_FL_PID = 4,
            RMT_CPSM_DI_PID = 5,
            RMT_CPSM_BIO_FL_PID = 6,
            RMT_CPSM_BIO_DI_PID = 7,
            RMT_CPSM_NANO_FL_PID = 8,
            RMT_SM_HXD_PID = 9
        }

        #endregion
    }
}
