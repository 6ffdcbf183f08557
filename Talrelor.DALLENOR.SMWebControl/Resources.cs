using System.Resources;
using System.Reflection;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Strings of the web control (resource set named after the assembly) and the ICS texts of the
	/// sample manager.
	/// </summary>
	[InitializeResources]
	internal class Resources : AcquityResources
	{
		private static ResourceManager rm = null;
		private static Assembly assy = null;
		private static IdentityInfo identityInfo = Identity.Info();
		private static string name = string.Empty;

		public static void Initialize(Assembly a)
		{
			if (rm == null)
			{
				assy = a;
				name = a.GetName().Name;
				rm = AcquityResources.Initialize(name, assy);
				AcquityResources.AddICSResources(identityInfo.InstrumentType, identityInfo.FilenameRoot, identityInfo.CoreResources, identityInfo.Resources);
			}
		}
		public static string GetString(string resourceName)
		{
			Initialize(Assembly.GetExecutingAssembly());
			return AcquityResources.GetString(resourceName, name, assy, ref rm);
		}
		public static string GetICSEnumeration(string typeName, string id)
		{
			Initialize(Assembly.GetExecutingAssembly());
			return AcquityResources.GetICSEnumeration(identityInfo.FilenameRoot, typeName, id);
		}
	}
}
