using System.Reflection;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Class to report this assembly's name and version.
	/// </summary>
	public class Identity
	{
        /// <summary>
        /// Cached after the first call to Info(), so every later call returns the same instance.
        /// </summary>
        private static IdentityInfo info = null;

        /// <summary>
		/// Gets the identity information of this assembly.
		/// </summary>
		/// <returns>Name and version information of the executing assembly.</returns>
		public static IdentityInfo Info()
		{
			// Create the identity information only once.
			if (info == null)
				info = new IdentityInfo(Assembly.GetExecutingAssembly());
			return info;
		}
	}
}
