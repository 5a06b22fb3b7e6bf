/*
 * Moves files as serializable WebFileOutput objects and writes any IFileObject back to disk.
 * SaveTo places the file under the given directory by its Name, adds a .tmp suffix on request, and
 * returns the path it wrote.
 */
using System;

namespace DataContracts
{
    using System.Runtime.Serialization;
    using System.IO;

    public static class FileObjectExt
    {
        public static string SaveTo(this IFileObject file, string path, bool asTemporary = false)
        {
            var newpath = Path.GetFullPath(path) + Path.DirectorySeparatorChar + file.Name;
            if (asTemporary)
                newpath += ".tmp";
            using (var mem = new MemoryStream())
            {
                // FileMode.Create overwrites an existing file; exactly Length bytes of Buffer are
                // written, so Length must not exceed the buffer size.
                using (FileStream fs = new FileStream(newpath, FileMode.Create, FileAccess.ReadWrite))
                {
                    fs.Write(file.Buffer, 0, file.Length);
                }
            }
            return newpath;
        }
    }

    [DataContract(Name="DataContracts.WebserviceFileOutput")]
    public class WebFileOutput : IFileObject
    {
        public WebFileOutput() { }

        public WebFileOutput(string fullpath)
        {
            // Loads the whole file into memory and keeps only its file name as Name.
            Buffer = File.ReadAllBytes(fullpath);
            Length = Buffer.Length;
            Name = Path.GetFileName(fullpath);
        }

        public WebFileOutput(string name, byte[] buffer, int length)
        {
            Name = name;
            Buffer = buffer;
            Length = length;
        }

        [DataMember]
        public string Name { get; set; }        
        [DataMember]
        public int Length { get; set; }         
        [DataMember]
        public byte[] Buffer { get; set; } 
    }
}
