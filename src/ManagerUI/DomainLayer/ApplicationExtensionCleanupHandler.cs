/*
 * Removes every software licence that the dongle query reports, by sending "/remove <number>"
 * through the named pipe. It then asks the pipe for the extension's path ("/find_ext") and for the
 * licence folder ("/path"). When a usable path comes back, it stops the service, deletes the *.old
 * and *.pending files in both folders and the extension file itself, and starts the service again.
 * Any exception is printed with result 1. The finally block prints the result and ends the process
 * in every case.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using ManagerUI.Common;
using ManagerUI.Common.DataModel;

using CommandPattern;
using ManagerUI.Common.Query;
using ManagerUI.Common.Command;


namespace ManagerUI.DomainLayer
{
    public class ApplicationExtensionCleanupHandler : StartupCommandHandler
    {
        /// <summary>
        /// The pipe carries three commands here: "/remove", "/find_ext" and "/path".
        /// </summary>
        private readonly INamedPipeClient _pipe;
        private readonly Func<ISystemService> _getService;
        private readonly ICommandHandler<DeleteLicenceCommand> _deleter;
        private readonly IQueryHandler<GetDongleStateQuery, IList<IDongleModel>> _getter;

        public ApplicationExtensionCleanupHandler(INamedPipeClient pipe,
            Func<ISystemService> getService,
            IQueryHandler<GetDongleStateQuery, IList<IDongleModel>> getter)
        {
            _pipe = pipe;
            _getService = getService;
            _getter = getter;
        }
        /// <summary>
        /// Deletes each file in folder that matches the pattern "*." + ext, so "old" becomes
        /// "*.old"; an exception from GetFiles or Delete goes up to Handle's catch.
        /// </summary>
        private static void DeleteByExtension(string folder, string ext)
        {
            foreach (var file in Directory.GetFiles(folder, "*." + ext))
            {
                File.Delete(file);
            }
        }

        public override void Handle()
        {
            
            // Printed in the finally block: 0 after a full run, 1 after a caught exception.
            var result = -1;

            try
            {
                var service = _getService();
               
                // A null list skips licence removal and goes on to the file cleanup.
                var dongles = _getter.Handle();
                if (dongles != null)
                {
                    var licences = dongles.Where(x => x.Type == DongleType.DorritecSoftware);
                    if (licences.Count() > 0)
                    {
                        foreach (var l in licences)
                        {
                            Console.WriteLine("Deleting licence {0} ", l.Number);
                            // One pipe command per software licence, carrying its number; the
                            // return value of PassCommand is not checked.
                            _pipe.PassCommand("/remove " + l.Number);
                        }
                    }
                }
                
                var app_path = string.Empty;
                // The result is popped only when PassCommand succeeded, so a failed command leaves
                // app_path empty.
                if(_pipe.PassCommand("/find_ext")) app_path = _pipe.PopCommandResult("/find_ext");

                Console.WriteLine("Path to extension: {0} ", app_path);

                // An empty reply, or one containing "unknown command", leaves every file in place
                // and still counts as success (result 0).
                if (!string.IsNullOrEmpty(app_path) && !app_path.Contains("unknown command"))
                {
                    var dir = Path.GetDirectoryName(app_path);
                    var licence_dir = string.Empty;
                    if(_pipe.PassCommand("/path"))licence_dir = _pipe.PopCommandResult("/path");

                    // Deletion happens only while the service is stopped; the inner finally starts
                    // it again even when a delete throws.
                    service.Stop();

                    // the service runs again also when a deletion fails
                    try
                    {
                        Console.Write("Removing files in folder: {0} ", licence_dir);

                        DeleteByExtension(licence_dir, "old");
                        Console.Write(".");
                        DeleteByExtension(licence_dir, "pending");
                        Console.Write(".");
                        Console.Write("Done.\n");
                   
                        Console.Write("Removing files in folder: {0} ", dir);

                        DeleteByExtension(dir, "old");
                        Console.Write(".");
                        DeleteByExtension(dir, "pending");
                        Console.Write(".");
                    
                        // The extension file itself goes last, after both folder sweeps.
                        File.Delete(app_path);
                        Console.Write(".");
                        Console.Write("Done.\n");
                    }
                    finally
                    {
                        service.Start();
                    }
                }
                result = 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Rollback error: {0}", ex.Message);
                result = 1;
            }
			finally
			{
				Console.WriteLine("Rollback done, result: {0}", result);
				// The process exits with code 0 after either outcome; the outcome shows only in
				// the printed result.
				Environment.Exit(0);
			}
        }
    }
}
