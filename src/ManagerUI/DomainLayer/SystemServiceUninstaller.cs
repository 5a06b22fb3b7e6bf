/*
 * Runs an interactive uninstall inside an AddConsole scope. After a confirmation, it can delete
 * the software licence keys, starting the service first if needed. It then runs the uninstall
 * command, deletes the *.dll, *.old and *.pending files in the service folder, and deletes the
 * service executable. The process always ends through Environment.Exit in the finally block: 0 on
 * success, 1 on a caught exception, -1 when the user declines.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using ManagerUI.Common;

using CommandPattern;
using ManagerUI.Common.Query;
using ManagerUI.Common.Command;
using ManagerUI.Common.DataModel;

namespace ManagerUI.DomainLayer
{
    public class SystemServiceUninstaller : StartupCommandHandler
    {
        private readonly Func<ISystemService> _getService;
        private readonly IQueryHandler<GetDongleStateQuery, IList<IDongleModel>> _getter;
        private readonly ICommandHandler<DeleteLicenceCommand> _deleter;
        private readonly ICommandHandler<UninstallSystemServiceCommand> _uninstaller;

        public SystemServiceUninstaller(
            Func<ISystemService> getService,
            IQueryHandler<GetDongleStateQuery, 
            IList<IDongleModel>> getter,
            ICommandHandler<DeleteLicenceCommand> deleter, 
            ICommandHandler<UninstallSystemServiceCommand> uninstaller)
        {
            _getService = getService;
            _getter = getter;
            _deleter = deleter;
            _uninstaller = uninstaller;
        }
        /// <summary>
        /// Deletes each file in folder that matches "*." + ext; errors go up to Handle's catch.
        /// </summary>
        private static void DeleteByExtension(string folder, string ext)
        {
            foreach (var file in Directory.GetFiles(folder, "*." + ext))
            {
                File.Delete(file);
            }
        }
		/// <summary>
		/// Loops until the key is y, Y, n or N. With redirected input, ReadKey yields only 'y', 'Y'
		/// or 'n', so one read ends the loop.
		/// </summary>
		private static char AskForYesNo()
		{
			Console.Write("Do you really want to proceed? (y/n) ");
			var key         = ReadKey();
			var input_char  = key.KeyChar;
			while (!(input_char == 'Y' || input_char == 'y' || input_char == 'n' || input_char == 'N'))
			{
				Console.Write("\nPlease, specify your answer (y/n) ");
				key = ReadKey();
				input_char = key.KeyChar;
			}
			return input_char;
		}

        public override void Handle()
        {
			var result_code = -1;
			using (var ac = new AddConsole())
			{
				try
				{
					var service = _getService();
					Console.Write("Preparing to uninstall {0}.\t", service.Name);
					var input_char = AskForYesNo();
					if (input_char == 'N' || input_char == 'n')
					{
						Console.WriteLine("\nTerminating the application.");
						// The return still runs the finally, which exits with the untouched code
						// -1.
						return;
					}
					Console.Write('\n');

					Console.Write("Preparing to delete associated software keys.\t");
					input_char = AskForYesNo();

					if (input_char == 'Y' || input_char == 'y')
					{
						// Start is tried only when the service is not already running; the licence
						// query below needs it running.
						if (!service.IsRunning && !service.Start())
						{
							throw new ApplicationException("Unable to start the service.");
						}

						var dongles = _getter.Handle();
						if (dongles == null)
						{
							throw new ApplicationException("Unable to read current state.");
						}

						var licenses = dongles.Where(x => x.Type == DongleType.DorritecSoftware);
						// The success message appears only when at least one software key existed.
						if (licenses.Count() > 0)
						{
							foreach (var l in licenses)
							{
								_deleter.Handle(new DeleteLicenceCommand { DongleId = l.Number });
							}
							Console.WriteLine("\n>> Software keys removed successfully.");
						}
					}
					// Read before the uninstall, because GetTargetFolder uses the service's folder
					// only while IsInstalled is true and the current directory otherwise.
					var serviceFolder = GetTargetFolder(service);

					if (_uninstaller.Handle(service.Name))
					{
						// Removes every DLL in the service folder, not only the files fetched for
						// the extension.
						DeleteByExtension(serviceFolder, "dll");
						DeleteByExtension(serviceFolder, "old");
						DeleteByExtension(serviceFolder, "pending");
						Console.WriteLine(">> Extensions removed successfully.");
					}
					else
					{
						throw new ApplicationException("Unable to remove the service.");
					}

					// The executable is deleted only after the uninstall command reported success.
					File.Delete(service.Path);

					Console.WriteLine(">> Service removed successfully.");
					result_code = 0;
				}
				catch (Exception ex)
				{
					Console.WriteLine(">> Unable to perform uninstall: {0}", ex.GetCompositeMessage());
					result_code = 1;
				}
				finally
				{
					Console.WriteLine("Press any key to exit");
					WaitForKey();
					Environment.Exit(result_code);
				}
			}
        }
    }
}
