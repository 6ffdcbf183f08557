namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Status light.
    /// </summary>
    public class LED
    {
        /// <summary>
        /// What a status light shows. The upper-case names are the same modes under their older names.
        /// </summary>
        public enum Mode
        {
            Off,
            On,
            Ready,
            WAITING,
            ERROR,
            Offline,
            Grey,
            Solid,
            SteadyAmber,
            SteadyRed,
            Amb,
            OFF = Off,
            ON = On,
        }
    }
}
