/*
 * Wraps one file that is opened for reading at construction, with its size taken up front. Read
 * pulls the whole content into a buffer and Dispose closes the stream. The extension turns such a
 * file into a WebFileOutput named by the bare file name.
 */
using DataContracts;
using System;
using System.IO;

namespace DataContracts
{
    public class FileObject : IDisposable
    {
        public String Name { get; private set; }
        private FileStream _filestream;
        public int Length { get; private set; }
        private byte[] _buffer;

        public FileObject(string name)
        {
            Name = name;
            _filestream = new FileStream(Name, FileMode.Open, FileAccess.Read);
            Length = (int)(_filestream.Length);
        }

        /// <summary>
        /// Forces a garbage collection only when Read has allocated a buffer.
        /// </summary>
        public void Dispose()
        {
            _filestream.Dispose();
            if (_buffer != null)
            {
                _buffer = null;
                GC.Collect();
            }
        }

        /// <summary>
        /// Throws if fewer than Length bytes arrive in one read. An empty file (Length 0) also
        /// throws, since read is then 0.
        /// </summary>
        public Byte[] Read()
        {
            _buffer = new Byte[Length];
            var read = _filestream.Read(_buffer, 0, Length);
            if (read == 0 || read < Length)
                throw new ApplicationException(String.Format("File {0} is empty or unreacheable.", Name));
            return _buffer;
        }
    }

    public static class FileManagerExt
    {
        public static WebFileOutput AsWebOutput(this FileObject file)
        {
            var buffer = file.Read();
            return new WebFileOutput(Path.GetFileName(file.Name), buffer, file.Length);
        }
    }
}
