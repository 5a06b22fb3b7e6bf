/*
 * Creates a uniquely named folder under the system temp path and deletes it with all its contents
 * on Dispose, so a using block removes it on exit.
 */
using System;
using System.Linq;

namespace DataContracts
{
    using System.IO;

    public static class StringPathExt
    {
        /// <summary>
        /// Appends a backslash only when one is missing; an empty string makes Last() throw.
        /// </summary>
        public static string AppendBackslash(this string path)
        {
            if (path.Last() != '\\')
                path += '\\';
            return path;
        }
    }

    public class TemporaryDirectory : IDisposable
    {
        readonly string _folder;

        public TemporaryDirectory(string folder)
        {
            _folder = folder;
            // CreateDirectory does nothing if the folder already exists, so passing an existing
            // folder adopts it, and Dispose will delete it.
            Directory.CreateDirectory(_folder);
        }

        public static string NewName()
        {
            return Path .Combine(
                Path.GetTempPath(),
                Guid.NewGuid().ToString().AppendBackslash()
                );
        }

        public static TemporaryDirectory Create()
        {
            return new TemporaryDirectory(NewName());
        }

        public void Dispose()
        {
            // Skips the delete when the folder is already gone; the recursive delete removes
            // subfolders too.
            if (!string.IsNullOrEmpty(_folder) && Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        public string [] GetFiles(string pattern = null)
        {
            if(!string.IsNullOrEmpty(pattern))
                return Directory.GetFiles(_folder, pattern);
            return Directory.GetFiles(_folder);
        }

        /// <summary>
        /// Searches subfolders as well; without a pattern, "*" matches every file.
        /// </summary>
        public string [] GetAllFiles(string pattern = null)
        {
            if (!string.IsNullOrEmpty(pattern))
                return Directory.GetFiles(_folder, pattern, SearchOption.AllDirectories);
            return Directory.GetFiles(_folder, "*", SearchOption.AllDirectories);
        }

        public override string ToString()
        {
            return _folder;
        }
    }
}
