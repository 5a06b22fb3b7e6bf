/*
 * Stores and removes licence key files in a keys folder beside the running assembly. Save writes a
 * published file's text under its given name, and Delete removes a key file by number.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using CommandPattern.Queries;
using DataContracts;

namespace ManagerUI.Common.Utils
{
    public static class KeyFile
    {
        public static void Save(PublishLicenceFileQueryV2Result queryResult)
        {
            WebFileOutput file = queryResult.Value;
            string text = Encoding.UTF8.GetString(file.Buffer);
            string keysDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"/keys";
            // The trailing separator keeps a sibling folder such as keys2 from passing the prefix
            // check below.
            string fullKeysDir = Path.GetFullPath(keysDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves .. segments, and Combine returns an absolute name unchanged, so
            // either form that leads out of the folder fails the check.
            string target = Path.GetFullPath(Path.Combine(fullKeysDir, file.Name));
            if (!target.StartsWith(fullKeysDir, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("Key file name points outside the keys folder: " + file.Name);
            }
            // The folder is created only after the name passes the check, and WriteAllText
            // replaces any existing file of that name.
            if (!Directory.Exists(keysDir)) { Directory.CreateDirectory(keysDir); }
            File.WriteAllText(target, text);
        }

        public static void Delete(Int64 keyNum)
        {
            string keysDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\keys";

            if (Directory.Exists(keysDir))
            {
                // Number 12345 gives keys\12345.v3.lsn; a missing folder or file is left alone
                // without error.
                string fileName = keysDir + @"\" + keyNum.ToString() + ".v3.lsn";
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
            }
        }
    }
}
