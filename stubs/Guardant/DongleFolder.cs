// Stand-in for the Guardant dongle API, written for ManagerUI: the folder of files that plays the attached dongles; not the original code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Guardant
{
    /// <summary>
    /// The attached dongles are the files "&lt;ID&gt;.dongle" in the folder named by the environment
    /// variable GUARDANT_DONGLES (ID in decimal, e.g. "305419896.dongle"). A file's bytes are the
    /// dongle's protected memory and its length is the memory size: writes never grow it.
    /// Unset variable or missing folder: no dongles.
    /// </summary>
    internal static class DongleFolder
    {
        public const string EnvironmentVariable = "GUARDANT_DONGLES";
        public const string Extension = ".dongle";

        /// <summary>ID and file of each dongle now in the folder, by ascending ID.</summary>
        public static List<KeyValuePair<uint, string>> Scan()
        {
            var found = new List<KeyValuePair<uint, string>>();
            var folder = Environment.GetEnvironmentVariable(EnvironmentVariable);
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return found;
            foreach (var path in Directory.GetFiles(folder, "*" + Extension))
            {
                var stem = Path.GetFileNameWithoutExtension(path);
                uint id;
                // Only the plain decimal form counts, so one ID has one file name.
                if (uint.TryParse(stem, NumberStyles.None, CultureInfo.InvariantCulture, out id)
                    && id.ToString(CultureInfo.InvariantCulture) == stem)
                    found.Add(new KeyValuePair<uint, string>(id, path));
            }
            found.Sort((a, b) => a.Key.CompareTo(b.Key));
            return found;
        }

        /// <summary>Copies <paramref name="data"/> into the file at <paramref name="offset"/>.</summary>
        public static GrdE Write(string path, uint offset, byte[] data)
        {
            try
            {
                using (var f = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    if ((long)offset + data.Length > f.Length)
                        return GrdE.AddressTooBig;
                    f.Position = offset;
                    f.Write(data, 0, data.Length);
                }
                return GrdE.OK;
            }
            catch (FileNotFoundException) { return GrdE.DongleNotFound; }
            catch (DirectoryNotFoundException) { return GrdE.DongleNotFound; }
            catch (IOException) { return GrdE.DongleIOError; }
            catch (UnauthorizedAccessException) { return GrdE.DongleIOError; }
        }

        /// <summary>Fills <paramref name="buffer"/> from the file at <paramref name="offset"/>.</summary>
        public static GrdE Read(string path, uint offset, byte[] buffer)
        {
            try
            {
                using (var f = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    if ((long)offset + buffer.Length > f.Length)
                        return GrdE.AddressTooBig;
                    f.Position = offset;
                    int done = 0;
                    while (done < buffer.Length)
                    {
                        int n = f.Read(buffer, done, buffer.Length - done);
                        if (n <= 0)
                            return GrdE.DongleIOError;
                        done += n;
                    }
                }
                return GrdE.OK;
            }
            catch (FileNotFoundException) { return GrdE.DongleNotFound; }
            catch (DirectoryNotFoundException) { return GrdE.DongleNotFound; }
            catch (IOException) { return GrdE.DongleIOError; }
            catch (UnauthorizedAccessException) { return GrdE.DongleIOError; }
        }
    }
}
