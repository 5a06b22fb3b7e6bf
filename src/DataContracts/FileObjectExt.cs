/*
 * Writes a file object's buffer into a folder and returns the path written, refusing names that
 * would resolve outside that folder.
 */
using System;
using System.IO;

namespace DataContracts
{
	public static class FileObjectExt
	{
		public static string SaveTo(this IFileObject file, String path, Boolean asTemporary = false)
		{
			var directory = Path.GetFullPath(path);
			var fullFileName = directory + Path.DirectorySeparatorChar + file.Name;
			var directoryPrefix = directory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			// Compared case-insensitively. With directory C:\out and name ..\a.bin, the result
			// C:\a.bin does not start with C:\out\, so it throws.
			if (!Path.GetFullPath(fullFileName).StartsWith(directoryPrefix, StringComparison.OrdinalIgnoreCase))
				throw new ArgumentException(String.Format("File name {0} does not resolve to a location inside {1}.", file.Name, directory));
			// The .tmp suffix is added after the check. FileMode.Create overwrites an existing
			// file, and only the first Length bytes of Buffer are written.
			if (asTemporary) fullFileName += ".tmp";
			using (var stream = new MemoryStream())
			using (var output = new FileStream(fullFileName, FileMode.Create, FileAccess.ReadWrite))
			{
				output.Write(file.Buffer, 0, file.Length);
			}
			return fullFileName;
		}
	}
}
