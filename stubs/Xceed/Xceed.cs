// Stand-in for the third-party Xceed Zip library, written from its callers: files and folders on
// disk and a zip archive whose files are listed and copied out, handing on to
// System.IO.Compression.
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xceed.FileSystem;

namespace Xceed.FileSystem
{
	/// <summary>
	/// A file on disk or in an archive.
	/// </summary>
	public abstract class AbstractFile
	{
		/// <summary>Full path on disk, or the path inside the archive.</summary>
		public string FullName { get; protected set; }
	}

	/// <summary>
	/// A folder on disk or an archive.
	/// </summary>
	public abstract class AbstractFolder
	{
		public string FullName { get; protected set; }
	}

	public class DiskFile : AbstractFile
	{
		public DiskFile(string path)
		{
			FullName = Path.GetFullPath(path);
		}
	}

	public class DiskFolder : AbstractFolder
	{
		public DiskFolder(string path)
		{
			FullName = Path.GetFullPath(path);
		}
	}
}

namespace Xceed.Zip
{
	/// <summary>
	/// Holds the licence key of the library.
	/// </summary>
	public static class Licenser
	{
		public static string LicenseKey { get; set; }
	}

	/// <summary>
	/// A zip file seen as a folder.
	/// </summary>
	public class ZipArchive : AbstractFolder
	{
		private class ZippedFile : AbstractFile
		{
			public ZippedFile(string name)
			{
				FullName = name;
			}
		}

		public ZipArchive(AbstractFile zipFile)
		{
			FullName = zipFile.FullName;
		}

		/// <summary>
		/// The files in the archive; without recursive only those at its top.
		/// </summary>
		public AbstractFile[] GetFiles(bool recursive)
		{
			using (System.IO.Compression.ZipArchive zip = ZipFile.OpenRead(FullName))
				return Entries(zip, recursive).Select(e => (AbstractFile)new ZippedFile(e.FullName)).ToArray();
		}

		/// <summary>
		/// Extracts the files of the archive into the folder, keeping their paths.
		/// </summary>
		public void CopyFilesTo(AbstractFolder destination, bool recursive, bool replaceExisting)
		{
			using (System.IO.Compression.ZipArchive zip = ZipFile.OpenRead(FullName))
			{
				foreach (ZipArchiveEntry entry in Entries(zip, recursive))
				{
					string path = Path.Combine(destination.FullName, entry.FullName);
					Directory.CreateDirectory(Path.GetDirectoryName(path));
					entry.ExtractToFile(path, replaceExisting);
				}
			}
		}

		private static ZipArchiveEntry[] Entries(System.IO.Compression.ZipArchive zip, bool recursive)
		{
			return zip.Entries.Where(e => e.Name.Length > 0 && (recursive || e.FullName == e.Name)).ToArray();
		}
	}
}
