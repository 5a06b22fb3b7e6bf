/*
 * Reads files from disk for transfer. FileObject opens its file read-only when constructed and
 * keeps the stream open until Dispose; AsWebOutput reads the whole file and pairs the bytes with
 * the bare file name. FileManager joins document names to RootPath by plain concatenation and
 * lists files by extension.
 */
using System;
using System.Collections.Generic;

namespace DataContracts
{
    using System.IO;

    public class FileObject : IDisposable
    {
        FileStream _filestream;
        byte[] _buffer;
        public string Name { get; private set; }
        public int Length { get; private set; }
        public FileObject(string name)
        {
            Name = name;
            _filestream = new FileStream(Name, FileMode.Open, FileAccess.Read);
            // Length is taken once here and sizes every later Read; the stream's long length is
            // cast to int.
            Length = (int)_filestream.Length;
        }

        /// <summary>
        /// Releases the stream; if Read has filled a buffer, the buffer is dropped and a full
        /// garbage collection is forced to reclaim it.
        /// </summary>
        public void Dispose()
        {
            _filestream.Dispose();
            if (_buffer != null)
            {
                _buffer = null;
                System.GC.Collect();
            }
        }

        public byte[] Read()
        {
            _buffer = new byte[Length];
            _filestream.Read(_buffer, 0, Length);
            if (_buffer == null) 
                throw new ApplicationException(string.Format("File {0} is empty or unreacheable.", Name));
            return _buffer;
        }
    }

    


    public static class FileManagerExt
    {
        public static WebFileOutput AsWebOutput(this FileObject file)
        {
            byte[] buf = file.Read();
            // Path.GetFileName strips the directories, so only a name such as a.lic is sent, not
            // the local path.
            return new WebFileOutput(Path.GetFileName(file.Name), buf, file.Length);
        }
    }

    public class FileManager
    {
        public string RootPath { get; set; }
        public FileManager() { }
        public FileManager(string root)
        {
            RootPath = root;
        }

        public void BuildFiles(string StationDbId) { }

        public int GetDocumentLen(string DocumentName)
        {
            // RootPath is concatenated without a separator, so it must end with one: a root of
            // docs/ and the name a.pdf give docs/a.pdf, but a root of docs gives docsa.pdf.
            FileStream fileStream = new FileStream(RootPath + DocumentName, FileMode.Open, FileAccess.Read);
            int len = (int)fileStream.Length;
            fileStream.Close();
            return len;
        }

        public byte[] GetDocument(string DocumentName)
        {
            FileStream fileStream = new FileStream(RootPath + DocumentName, FileMode.Open, FileAccess.Read);
            int len = (int)fileStream.Length;
            byte[] bts = new byte[len];
            fileStream.Read(bts, 0, len);
            fileStream.Close();
            return bts;
        }

        public List<string> GetListByExtension(string ext)
        {            
            List<string> files = new List<string>();
            // Any exception, such as a missing RootPath directory, is caught here and an empty
            // list is returned.
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(RootPath);
                foreach (FileInfo fi in dirInfo.GetFiles(string.Format("*.{0}", ext)))
                {
                    files.Add(fi.Name);
                }
            }
            catch (Exception) { }
            return files;
        }
        /// <summary>
        /// 获取指定目录.指定类型的文件,文件名间用(;)分割
        /// </summary>
        /// <param name="ext">指定的文件后缀,不带点.如:rar,jpg等.</param>
        /// <returns>文件名连接的字符串.如"aa.rar;bb.rar"</returns>
        public string GetStrByExtension(string ext)
        {
            string retstr = string.Empty;
            DirectoryInfo dirInfo = new DirectoryInfo(RootPath);
            // Unlike GetListByExtension, errors here propagate to the caller. Each name is
            // followed by a semicolon, the last one too, so rar files aa and bb give
            // "aa.rar;bb.rar;".
            foreach (FileInfo fi in dirInfo.GetFiles(string.Format("*.{0}", ext)))
            {
                retstr += string.Format("{0};", fi.Name);
            }
            return retstr;
        }
    }
   
}
