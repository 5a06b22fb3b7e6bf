using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.ServiceProcess;

using ManagerUI.Common;
using ManagerUI.Common.Query;

using CommandPattern;

using CommandPattern.Commands;
using CommandPattern.Queries;

namespace ManagerUI.DomainLayer
{
    /// <summary>
    /// Base for startup actions run once through Handle: install, start, update, uninstall and
    /// cleanup.
    /// </summary>
    public abstract class StartupCommandHandler
    {
        public abstract void Handle();
        /// <summary>
        /// Existence is judged by Connect, so a service that cannot be connected counts as missing.
        /// </summary>
        protected static bool ServiceExists(ISystemService svc)
        {
            return svc.Connect();
        }
        protected static string GetTargetFolder(ISystemService svc)
        {
           // Quotes are stripped from the stored path, so "\"C:\svc\a.exe\"" gives C:\svc. A
           // service that is not installed uses the current directory.
           return svc.IsInstalled ? Path.GetDirectoryName(svc.Path.Replace("\"", "")) 
               : Directory.GetCurrentDirectory();
        }
        /// <summary>
        /// Console.ReadKey; with the input redirected (a pipe, a file, no console) the answer on the
        /// next line of the input: 'y' or 'n' as written, else 'n', also when the input has ended.
        /// (Mono's ReadKey gives '\0' at once for redirected input; and with the input closed, Mono
        /// reuses its handle for a file of its own, whose bytes are no answer.)
        /// </summary>
        protected static ConsoleKeyInfo ReadKey()
        {
            if (!Console.IsInputRedirected) return Console.ReadKey();
            var line = (Console.ReadLine() ?? "n").Trim();
            // The whole trimmed line is compared: "Y" gives 'Y', while "yes" or an empty line give
            // 'n'.
            var answer = line.Equals("y", StringComparison.OrdinalIgnoreCase) ? line[0] : 'n';
            // Key code 0 is used because callers here read only KeyChar.
            return new ConsoleKeyInfo(answer, 0, false, false, false);
        }
        /// <summary>
        /// Waits for a key only when there is a console to press it on.
        /// </summary>
        protected static void WaitForKey()
        {
            if (!Console.IsInputRedirected) Console.ReadKey();
        }
    }

    /// <summary>
    /// Sends the names and product versions of the top-level .exe and .dll files in the service
    /// folder, then saves the files the server returns. The service is stopped for the save.
    /// </summary>
    public class SystemServiceUpdator : StartupCommandHandler
    {
        private readonly Func<ISystemService> _getService;
        private readonly IQueryHandler<GetCommonBinariesQuery, IList<DataContracts.WebFileOutput>> _loader;
		private readonly IQueryHandler<ManagerUI.Common.Query.GetMachineIdQuery, DataContracts.IMachineId> _getMachineId;

        public SystemServiceUpdator(Func<ISystemService> getService, 
                                    IQueryHandler<GetCommonBinariesQuery, IList<DataContracts.WebFileOutput>> loader,
									IQueryHandler<ManagerUI.Common.Query.GetMachineIdQuery, DataContracts.IMachineId> getMachineId)
        {
            _getService = getService;
            _loader     = loader;
			_getMachineId = getMachineId;
        }

		/// <summary>
		/// Any exception yields default(TResult). A Start that throws becomes false, and the
		/// following IsRunning check decides.
		/// </summary>
		private TResult SuppressExceptions<TResult>(Func<TResult> func)
		{
			try
			{
				return func();
			}
			catch 
			{
				return default(TResult);
			}
		}

        public override void Handle()
        {
			int exitCode = -1;
			ISystemService svc = null;
			using (var ac = new AddConsole())
			{
				try
				{
					// get the service (license server)
					svc = _getService();
					// and the machine id either
					DataContracts.IMachineId machineId = null;

					// if the service is not installed
					if (!ServiceExists(svc))
					{
						// throw an exception saying that yo have to install it by yourself
						throw new ApplicationException("Service is not yet installed");
					}

					// if the service is installed
					if (svc.IsInstalled)
					{
						// if it is not started
						if (!svc.IsRunning)
						{
							// try to start it
							SuppressExceptions(() => svc.Start());
						}
						// if now the service is running
						if (svc.IsRunning)
						{
							// then try to get the machine id first
							// to prevent the whole update from occur in case of
							// failure to take it
							 machineId = SuppressExceptions(() => _getMachineId.Handle());
							// and stop it before update in anycase
							svc.Stop();
						}
					}

					// create a new query
					var query = new GetCommonBinariesQuery
					{
						// build a query from machine id we got on previous step
						MachineId = (DataContracts.MachineId)(machineId ?? new DataContracts.MachineId("0-0-0-0")),
						// and from the file versions read from corresponding files
						LocalFiles = new List<FileVersion>()
					};
					foreach (var file in Directory.EnumerateFiles
					(
						GetTargetFolder(svc), "*.*", SearchOption.TopDirectoryOnly)
						.Where(f => f.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) || f.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
					)
					{
						// ProductVersion can be null for files without version resources.
						var versionInfo = FileVersionInfo.GetVersionInfo(file);
						query.LocalFiles.Add(new FileVersion
						{
							Name = Path.GetFileName(file),
							Version = versionInfo.ProductVersion
						});
					}
					// then we use handler to get a list of files to be updated from the server
					var outputList = _loader.Handle(query);
                    // Null and an empty list both mean nothing to update. The finally still
                    // restarts the service and waits for a key.
                    if (outputList == null || outputList.Count == 0)
                    {
						Console.WriteLine(">> Everything up to date");
						exitCode = 0;
						// and the update is successful
                        return;
                    }
					// cut the file name off the last executable path from the windows, to get the
					// containing folder
					var targetFolder = GetTargetFolder(svc);
                    // enumerate responses received and save files with the proper extension and in proper 
					// folders
                    var saved = true;
                    foreach (var output in outputList)
                    {
						  // &= keeps the loop going after a failure, so every file is attempted. A
						  // single false makes the whole run fail.
						  saved &= FileObjectExt.TrySaveFile(targetFolder, output);
                    }
					if (!saved)
					{
						throw new ApplicationException("Not every file could be saved; their new copies wait as *.pending");
					}
					// and report to the client that the update has been competed successfully
				    Console.WriteLine(">> Update completed succesfully");
					exitCode = 0;
				}
				catch (Exception ex)
				{
					// in a case of an error we report it to the client
					Console.WriteLine(">> Unable to perform update: {0}", ex.GetCompositeMessage());
					exitCode = 1;
				}
				finally
				{
					// the service stopped for the update runs again
					if (svc != null && svc.IsInstalled && !svc.IsRunning)
					{
						SuppressExceptions(() => svc.Start());
					}
					Console.WriteLine("Press any key to exit");
					WaitForKey();
					// Exit happens in finally, so the early return above also ends the process,
					// with code 0.
					Environment.Exit(exitCode);
				}
			}
        }
    }
}
