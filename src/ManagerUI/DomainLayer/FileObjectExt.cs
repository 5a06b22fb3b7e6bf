/*
 * Saves an in-memory file object into a folder, keeping a ".old" copy of any earlier version and
 * falling back to a ".pending" file when the main write fails. TrySaveFile runs that sequence,
 * SaveFile writes the object's Buffer, and ResolvePath turns each name into a full path that must
 * stay inside the folder.
 */
using System;
using System.IO;

namespace ManagerUI.DomainLayer
{
    public static class FileObjectExt
    {


        public static Boolean TrySaveFile(string folder, dynamic f)
        {

            string name = f.Name;
            // ResolvePath throws here, before the try, so a name that escapes the folder makes the
            // call throw instead of returning false.
            string file_name = ResolvePath(folder, name);
            string backup_file_name = ResolvePath(folder, name + ".old");
            string pending_file_name = ResolvePath(folder, name + ".pending");

            if (File.Exists(file_name))

                File.Copy(file_name, backup_file_name, true);


            try
            {
                SaveFile(folder, f, "");

                // Once the main write succeeds, a pending file left by an earlier failed save is
                // out of date.
                if (File.Exists(pending_file_name))
                    File.Delete(pending_file_name);


                return true;
            }
            catch (Exception ex)
            {

                // The copy goes back over a file that the failed write has cut; a file that could
                // not be opened is as it was, and its copy stays.
                if (File.Exists(backup_file_name))
                {
                    try
                    {
                        File.Copy(backup_file_name, file_name, true);
                        File.Delete(backup_file_name);
                    }
                    catch (IOException) { }
                    catch (UnauthorizedAccessException) { }
                }


                // This write is not guarded, so if it also fails, its exception leaves
                // TrySaveFile.
                SaveFile(folder, f, ".pending");

                return false;
            }

        }
        public static void SaveFile(string folder, dynamic file, string suffix = "")
        {
            string name = file.Name;
            // FileMode.Create truncates any existing file before the first file.Length bytes of
            // Buffer are written.
            using (var stream = new FileStream(ResolvePath(folder, name + suffix), FileMode.Create, FileAccess.ReadWrite))
                stream.Write(file.Buffer, 0, file.Length);

        }

        private static string ResolvePath(string folder, string name)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
            // The trailing separator stops a sibling such as "/data2/x" from passing the prefix
            // test for root "/data".
            string prefix = root.EndsWith(Path.DirectorySeparatorChar.ToString()) ? root : root + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(Path.Combine(root, name));
            if (!full.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedAccessException("File name resolves outside the target folder.");
            return full;
        }
    }
}
