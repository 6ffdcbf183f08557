/*
 * Wraps AcquityResources for one assembly: Initialize stores the assembly, its simple name and a
 * ResourceManager, and registers identity-specific resources, and GetString reuses those shared
 * statics.
 */
using System.Resources;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Talrelor.DALLENOR
{
	[InitializeResources]
	internal class Resources : AcquityResources
	{
		private static ResourceManager rm = null;
		private static Assembly assy = null;
		private static IdentityInfo identityInfo = Identity.Info();
		private static string          name = string.Empty;

		public static void Initialize(Assembly a)
		{
			// Only the first call initializes; later calls leave the stored state unchanged.
			if(rm == null)
			{
				assy = a;
				AssemblyName assyName = new AssemblyName(a.FullName);
				name = assyName.Name;
				
				rm = AcquityResources.Initialize(name, assy);
				AcquityResources.AddICSResources(identityInfo.InstrumentType, identityInfo.FilenameRoot, identityInfo.CoreResources, identityInfo.Resources);
			}
		}
		public static string GetString(string resourceName) 
		{
			// rm is passed by ref, so the callee can replace the shared manager.
			return AcquityResources.GetString(resourceName, name, assy, ref rm);
		}
		public static string GetICSEnumeration(string typeName, string id)
		{
			return AcquityResources.GetICSEnumeration(identityInfo.FilenameRoot,typeName, id);
		}
	}
}
