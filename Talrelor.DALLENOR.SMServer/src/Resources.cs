/*
 * Loads RemoteCoreSM string resources from the executing assembly on first use, adding
 * instrument-type resources from the identity info, then serves lookups from them.
 */
using System.Resources;
using System.Reflection;

namespace Talrelor.DALLENOR {
	[InitializeResources]
	internal class Resources : AcquityResources {
		static ResourceManager rm = null;
		static Assembly assy = null;
		const string name = "RemoteCoreSM";
		static IdentityInfo identityInfo =  Identity.Info();
		public static void Initialize(Assembly a) {
			if (rm == null) {
				assy = a;
				rm = AcquityResources.Initialize(name, assy);
				AddICSResources(identityInfo.InstrumentType, identityInfo.FilenameRoot, identityInfo.CoreResources, identityInfo.Resources);
			}
		}
		public static string GetString(string resourceName) {
			// Runs on every lookup, but only the first call does the setup, since rm is non-null
			// afterwards.
			Initialize(Assembly.GetExecutingAssembly());
			return AcquityResources.GetString(resourceName, name, assy, ref rm);
		}
	}
}
