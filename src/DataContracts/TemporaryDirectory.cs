/*
 * Creates a uniquely named folder under the system temp path and deletes it with all its contents
 * on Dispose, so it fits a using block. File listings can be top-level or recursive.
 */
using System;
using System.IO;
using System.Linq;

namespace DataContracts
{
	public static class StringPathExt
	{
		public static String AppendBackslash(this String path)
		{
			// Throws InvalidOperationException on an empty string, because Last needs at least one
			// character.
			if (path.Last() != '\\') path += @"\";
			return path;
		}
	}

	public class TemporaryDirectory : IDisposable
	{
		private readonly string _folder;

		public TemporaryDirectory(string folder)
		{
			_folder = folder;
			Directory.CreateDirectory(_folder);
		}

		/// <summary>
		/// The name is the temp path plus a new Guid and a trailing backslash. The folder itself is
		/// created by the constructor.
		/// </summary>
		public static String NewName()
		{
			return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString().AppendBackslash());
		}

		public static TemporaryDirectory Create()
		{
			return new TemporaryDirectory(NewName());
		}

		public void Dispose()
		{
			// Deletion is recursive, and a folder that is already gone is skipped.
			if (!String.IsNullOrEmpty(_folder) && Directory.Exists(_folder))
				Directory.Delete(_folder, true);
		}

		public String[] GetFiles(String pattern = null)
		{
			if (!String.IsNullOrEmpty(pattern))
				return Directory.GetFiles(_folder, pattern);
			else
				return Directory.GetFiles(_folder);
		}

		public String[] GetAllFiles(String pattern = null)
		{
			if (!String.IsNullOrEmpty(pattern))
				return Directory.GetFiles(_folder, pattern, SearchOption.AllDirectories);
			else
				return Directory.GetFiles(_folder, "*", SearchOption.AllDirectories);
		}

		public override string ToString()
		{
			return _folder;
		}
	}
}
