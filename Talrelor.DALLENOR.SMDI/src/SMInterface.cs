namespace Talrelor.DALLENOR {
	using System.Windows.Forms;
    using PageSwapper;
    using Talrelor.DALLENOR.CompactUtilities;

	/// <summary>
	/// This class extends the CoreSMInterface and provides SM control's that are platform specific.  This class should be 
    /// in a compact framework projetc and change with different platforms.
	/// </summary>
	public class SMInterface : CoreSMInterface {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>Uses 192.168.0.1 as the default IP address.</remarks>
        public SMInterface() :this("192.168.0.1") {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ipaddress">SM's IP address.</param>
        public SMInterface(string ipaddress) :
            base(ipaddress) {
        }
    }
}
