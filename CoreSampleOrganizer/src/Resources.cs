/*
 * Loads this module's string resources from the given assembly once and registers the instrument's
 * shared resources under the identity's filename root. String lookups then go through that
 * manager, and enumeration names through that root, so Initialize must run before
 * GetICSEnumeration.
 */
using System.Reflection;
using System.Windows.Forms;
using System.Text;
using System.Resources;

namespace Talrelor.DALLENOR
{
	[InitializeResources]
	class Resources : DallenorResources
	{
		private const string name = "CoreSampleOrganizer";

		public static void Initialize(Assembly assembly)
		{
			IdentityInfo idInfo = Identity.Info();

			// rm serves as the run-once flag, so a second call keeps the first assembly and does
			// not register the shared resources again.
			if (rm == null)
			{
				assy = assembly;
				rm = DallenorResources.Initialize(name, assy);
				fileNameRoot = idInfo.FilenameRoot;
				DallenorResources.AddICSResources(idInfo.InstrumentType, fileNameRoot, idInfo.CoreResources, idInfo.Resources);
			}
		}

		public static string GetString(string resourceName)
		{
			// rm is passed by ref, so the shared helper may replace the manager this class keeps.
			return DallenorResources.GetString(resourceName, name, assy, ref rm);
		}

		public static string GetICSEnumeration(string typeName, string id)
		{
			// fileNameRoot stays null until Initialize has run.
			return DallenorResources.GetICSEnumeration(fileNameRoot, typeName, id);
		}

		private static ResourceManager rm = null;
		private static Assembly assy = null;
		private static string fileNameRoot = null;
	}
}
