namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Names of this assembly's front-panel pages as the instrument's web control knows them.
    /// </summary>
    internal class Identity
    {
        /// <summary>
        /// The main status page (CoreSMControl), whose defaults and status the web control gives.
        /// </summary>
        public const string LCCMainControlName = "SMControl";
    }
}
