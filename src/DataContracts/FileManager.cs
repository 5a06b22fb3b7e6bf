/*
 * Reads files from a root folder given as a path prefix. It can return the byte length or full
 * contents of one named file, or the names of all top-level files with a given extension, either
 * as a list or as one semicolon-terminated string.
 */
using System.IO;
using System;
using System.Collections.Generic;

namespace DataContracts
{
    public class FileManager
    {
        /// <summary>
        /// Joined to document names by plain string concatenation, so it must end with a directory
        /// separator for names to resolve inside it.
        /// </summary>
        public String RootPath { get; set; }

        public FileManager()
        {
            
        }

        public FileManager(String root)
        {
            this.RootPath = root;
        }

        public void BuildFiles(String StationDbId)
        {

        }

        /// <summary>
        /// Opens the file only to read its size. The length is narrowed to int, so files must stay
        /// under 2 GiB.
        /// </summary>
        public int GetDocumentLen(String DocumentName)
        {
            FileStream fs = new FileStream(this.RootPath + DocumentName, FileMode.Open, FileAccess.Read);
            int ret = (int)fs.Length;
            fs.Close();
            return ret;
        }

        /// <summary>
        /// Allocates a buffer of the file's full length and fills it with a single Read call before
        /// closing the stream.
        /// </summary>
        public Byte[] GetDocument(String DocumentName)
        {
            FileStream fs = new FileStream(this.RootPath + DocumentName, FileMode.Open, FileAccess.Read);
            int nLen = (int)fs.Length;
            Byte[] pBuf = new Byte[nLen];            
            fs.Read(pBuf, 0, nLen);
            fs.Close();
            return pBuf;
        }

        /// <summary>
        /// Matches "*.{ext}" in RootPath only, not in subfolders. Any exception, such as a missing
        /// folder, is swallowed and the names gathered so far are returned, often an empty list.
        /// </summary>
        public List<String> GetListByExtension(String ext)
        {
            List<String> ls = new List<String>();
            try
            {
                DirectoryInfo dir = new DirectoryInfo(this.RootPath);
                FileInfo[] fiArray = dir.GetFiles(String.Format("*.{0}", ext));

                foreach (FileInfo fs in fiArray)
                {
                    ls.Add(fs.Name);
                }    
            }
            catch (Exception)
            {
                
            }
                       
            return ls;
        }

        /// <summary>
        /// Uses the same match as GetListByExtension, but each name is followed by ';', e.g.
        /// "a.xml;b.xml;". No match gives an empty string, and exceptions propagate.
        /// </summary>
        public String GetStrByExtension(String ext)
        {
            String str = String.Empty;
            DirectoryInfo dir = new DirectoryInfo(this.RootPath);
            FileInfo[] fiArray = dir.GetFiles(String.Format("*.{0}", ext));

            foreach (FileInfo fs in fiArray)
            {
                str += String.Format("{0};", fs.Name);
            }

            return str;
        }
    }
}
