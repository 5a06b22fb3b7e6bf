/*
 * Installs the service when it is not installed yet. The target folder comes from GetTargetFolder,
 * which is the current directory while the service is not installed. The shared executable
 * properties are pointed at the file of that name in the folder. The executable is downloaded if
 * absent, and then the install command runs. A download error is rethrown with a connectivity
 * hint, and an install that returns false throws ApplicationException.
 */
using System;
using System.IO;
using System.Linq;

using ManagerUI.Common;

using CommandPattern;

using ManagerUI.Common.Command;
using DataContracts;

namespace ManagerUI.DomainLayer
{
    public class SystemServiceInstaller : StartupCommandHandler
    {
        readonly Func<ISystemService> _systemService;
        readonly IExecutableProperties _serviceExecutable;

        private readonly ICommandHandler<DownloadServiceExecutableCommand> _downloader;
        private readonly ICommandHandler<InstallSystemServiceCommand>      _installer;

        public SystemServiceInstaller(
            Func<ISystemService>  systemService, 
            IExecutableProperties serviceExecutable,
            ICommandHandler<DownloadServiceExecutableCommand> downloader,
            ICommandHandler<InstallSystemServiceCommand>      installer
            )
        {
            _systemService    = systemService;
            _serviceExecutable = serviceExecutable;
            _downloader       = downloader;
            _installer        = installer;
        }

        public override void Handle()
        {
            var service = _systemService();
            // Nothing to do for a null service object or an installed one.
            if (service == null || service.IsInstalled) return;

            var targetFolder = GetTargetFolder(service);
            if (string.IsNullOrEmpty(targetFolder)) throw new ApplicationException("Unable to resolve target directory");
            
            // This mutates the injected properties object, so any other holder of it sees the new
            // Path; it must happen before info is built below.
            _serviceExecutable.Path = Path.Combine(targetFolder, _serviceExecutable.Name);

            // Name serves as a search pattern; for a plain file name, the result holds at most one
            // match.
            var targetExeFiles = Directory.GetFiles(targetFolder, _serviceExecutable.Name);
            
            var info = new SystemServiceInstallInfo { Executable = _serviceExecutable };

            if (targetExeFiles == null || targetExeFiles.Count() == 0)
            {
                try
                {
                    // Uses the same fixed machine id that the updater falls back to when none can
                    // be read.
                    _downloader.Handle(new DownloadServiceExecutableCommand { MachineId = new MachineId("0-0-0-0"), TargetFolder = targetFolder });
                }catch(Exception ex){
                    throw new ApplicationException(string.Format("Unable to download a service file: \n {0} \n Please, check your internet connection.", ex.Message));
                }
            }

            // Handle reports failure with false rather than an exception, so the message is raised
            // here.
            if (!_installer.Handle(new InstallSystemServiceCommand { ServiceInfo = info }))
            {
                throw new ApplicationException("Unable to install the Licensing service, please, perform the installation manually or restart with administrative privileges.");
            }
        }
    }
}
