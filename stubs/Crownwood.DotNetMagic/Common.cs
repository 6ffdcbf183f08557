// Stand-in for the third-party Crownwood DotNetMagic library, written from its callers: loading
// bitmaps embedded in an assembly. Also holds the Docking type and the Controls and Forms
// namespaces, which the callers name only in using directives.
using System;
using System.Drawing;
using System.Reflection;

namespace Crownwood.DotNetMagic.Common
{
	/// <summary>
	/// Loads images from assembly manifest resources.
	/// </summary>
	public static class ResourceHelper
	{
		/// <summary>
		/// Loads the bitmap stored as manifest resource imageName in the assembly named assemblyName
		/// (a loaded one, else loaded by name) and makes the colour of the given pixel transparent.
		/// </summary>
		public static Bitmap LoadBitmap(string assemblyName, string imageName, Point transparentPixel)
		{
			Assembly assembly = Array.Find(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetName().Name == assemblyName)
				?? Assembly.Load(assemblyName);
			// A 32-bit copy: Mono cannot make an indexed (GIF) bitmap transparent in place.
			Bitmap bitmap = new Bitmap(new Bitmap(assembly.GetManifestResourceStream(imageName)));
			bitmap.MakeTransparent(bitmap.GetPixel(transparentPixel.X, transparentPixel.Y));
			return bitmap;
		}
	}
}

namespace Crownwood.DotNetMagic.Docking
{
	/// <summary>
	/// Docking manager of a form; the callers only name the type.
	/// </summary>
	public class DockingManager
	{
	}
}

namespace Crownwood.DotNetMagic.Controls
{
	internal class NamespaceHolder
	{
	}
}

namespace Crownwood.DotNetMagic.Forms
{
	internal class NamespaceHolder
	{
	}
}
