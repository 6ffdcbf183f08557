using System.Reflection;

namespace Talrelor.DALLENOR
{
	/// <summary>
	/// Identity of this assembly (the sample organizer console plug-in), from its Identity.xml.
	/// It hides 002's Identity, which would describe the contract assembly.
	/// </summary>
	internal class Identity
	{
		private static IdentityInfo info = null;

		public static IdentityInfo Info()
		{
			if (info == null)
				info = new IdentityInfo(Assembly.GetExecutingAssembly());
			return info;
		}
	}
}
