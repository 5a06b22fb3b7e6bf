/*
 * Brings local service binaries up to date. Handle reads the product versions of matching .exe and
 * .dll files already in a target folder and sends them, with the session token and machine id, to
 * the common-binaries query. It then writes each returned file into that folder. FilesToLoad and
 * ServiceFileName must be set before Handle runs, or it throws, and the FileVersion entries in
 * FilesToLoad are updated in place. Handle returns false when the query yields null and true
 * otherwise.
 */
using ManagerUI.Common;
using CommandPattern;
using CommandPattern.Commands;

namespace ManagerUI.DomainLayer.CommandHandler
{
    using CommandPattern.Queries; using System; using System.Collections.Generic; using System.IO; using System.Linq;
    using ManagerUI.Common.Command; using DataContracts;

    public class DownloadServiceExecutableCommandHandler : ICommandHandler<DownloadServiceExecutableCommand>
    {
        private readonly IQueryHandler<GetCommonBinariesQuery, IList<WebFileOutput>> _getBinaries;
        /// <summary>
        /// Entries get their Version set by Handle when a matching local file is found.
        /// </summary>
        public List<FileVersion> FilesToLoad { get; set; }
        public string ServiceFileName { get; set; }

        public DownloadServiceExecutableCommandHandler(IQueryHandler<GetCommonBinariesQuery, IList<WebFileOutput>> getBinaries)
        {
            if (getBinaries == null)
                throw new ArgumentNullException("getBinaries");

            _getBinaries = getBinaries;
        }

        public bool Handle(DownloadServiceExecutableCommand cmd)
        {
            if (FilesToLoad == null)
                throw new ArgumentException("FilesToLoad");
            if (string.IsNullOrEmpty(ServiceFileName))
                throw new ArgumentException("ServiceFileName");

            var targetFolder = string.Empty;
            // A null or empty TargetFolder falls back to the application's base directory.
            if (string.IsNullOrEmpty(cmd.TargetFolder))
            {
                targetFolder = AppDomain.CurrentDomain.BaseDirectory;
            }
            else
            {
                targetFolder = cmd.TargetFolder;
            }

            // The query is deferred, so the directory is enumerated again for each FirstOrDefault
            // below. Only top-level files ending in .exe or .dll are included, matched
            // case-insensitively.
            var f = Directory.EnumerateFiles(targetFolder, "*.*", SearchOption.TopDirectoryOnly).Where
                (s => s.EndsWith(".exe", StringComparison.OrdinalIgnoreCase)
                    || s.EndsWith(".dll", StringComparison.OrdinalIgnoreCase)
                );

            foreach (var fileToLoad in FilesToLoad)
            {
                // Matching is a case-sensitive substring test on the full path, so the first path
                // containing the name wins. Files that are not found keep their existing Version.
                var existingFile = f.FirstOrDefault(x => x.Contains(fileToLoad.Name));
                if (existingFile != null)
                {
                    var fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(existingFile);
                    fileToLoad.Version = fvi.ProductVersion;
                }
            }

            var query = new GetCommonBinariesQuery
            {
                WebSessionToken = cmd.WebSessionToken,
                MachineId = cmd.MachineId,
                LocalFiles = FilesToLoad
            };

            var response = _getBinaries.Handle(query);

            if (response == null)
            {
                return false;
            }
            foreach (WebFileOutput wf in response)
            {
                var targetDirectory = targetFolder;
                var fullFilePath = Path.GetFullPath(Path.Combine(targetDirectory, wf.Name));
                // A returned entry whose name resolves outside the target folder, such as
                // ..\x.dll, is skipped and not written.
                if (!IsInsideFolder(targetDirectory, fullFilePath))
                {
                    continue;
                }
                using (var sw = new MemoryStream())
                {
                    // FileMode.Create replaces any existing file, and only the first Length bytes
                    // of Buffer are written.
                    using (var fs = new FileStream(fullFilePath, FileMode.Create, FileAccess.ReadWrite))
                    {
						fs.Write(wf.Buffer, 0, wf.Length);
                    }
                }
            }
            return true;
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // Trimming, then appending one separator, makes C:\app accept C:\app\x.dll but reject
            // C:\app2\x.dll.
            var root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
