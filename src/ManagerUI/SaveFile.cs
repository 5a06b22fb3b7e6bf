using System;
using System.IO;
using WebServiceClient.WebReference;

namespace ManagerUI
{
    /// <summary>
    /// Writes service files into the folder that holds the configured service executable.
    /// </summary>
    public static class SaveFile
    {
        public static string Folder
        {
            get 
            {
                // The folder is derived from the executable path setting, so changing that setting
                // moves where files are saved.
                return Path.GetDirectoryName(Properties.Settings.Default.LicenceManagerPath);
            }
        }
        
        public static void Save(WebFileOutput fileBuffer)
        {
            using (var stream = new MemoryStream())
            using (var file = new FileStream(GetFullPath(fileBuffer.Name), FileMode.Create, FileAccess.ReadWrite))
            {
                // Writes only the first Length bytes of Buffer; FileMode.Create overwrites any
                // existing file with the same name.
                file.Write(fileBuffer.Buffer, 0, fileBuffer.Length);
            }   
        }
        
        private static String GetFullPath(String name)
        {
            var basePath = Path.GetFullPath(Folder + Path.DirectorySeparatorChar);
            // For example, folder C:\Svc and name "a.dll" resolve to C:\Svc\a.dll.
            var fullPath = Path.GetFullPath(basePath + name);
            
            // Rejects names that resolve outside the folder, such as "..\x", and names that
            // resolve to the folder itself, such as an empty name.
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) || fullPath.Length == basePath.Length) {
                throw new ArgumentException("File name must refer to a file inside the target folder.", "name");
            }
            
            return fullPath;
        }
    }
}
