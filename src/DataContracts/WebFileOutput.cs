/*
 * File content with its name and length for data contract transfer. It can be filled from a path,
 * from separate parts, or left empty for the serializer.
 */
using DataContracts;
using System;
using System.IO;
using System.Runtime.Serialization;

namespace DataContracts
{
    [DataContract(Name = "DataContracts.WebserviceFileOutput")]
    public class WebFileOutput : IFileObject
    {
        public WebFileOutput() { }

        public WebFileOutput(String fullpath)
        {
            this.Buffer = File.ReadAllBytes(fullpath);
            this.Length = Buffer.Length;
            // Only the file name is kept, not the folder.
            this.Name = Path.GetFileName(fullpath);
        }

        /// <summary>
        /// length is stored as given. SaveTo writes that many bytes, so it must not exceed the
        /// buffer's size.
        /// </summary>
        public WebFileOutput(String name, Byte[] buffer, Int32 length)
        {
            this.Name = name;
            this.Buffer = buffer;
            this.Length = length;
        }

        [DataMember]
        public String Name { get; set; }
        [DataMember]
        public Int32 Length { get; set; }
        [DataMember]
        public Byte[] Buffer { get; set; }
    }
}
