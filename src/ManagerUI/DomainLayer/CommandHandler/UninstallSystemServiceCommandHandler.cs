using System;
using CommandPattern;
using ManagerUI.Common;
using ManagerUI.Common.Command;

namespace ManagerUI.DomainLayer.CommandHandler
{
    /// <summary>
    /// Removes the licence manager's system service: stops it first (its files are deleted next),
    /// then on Windows deletes it from the service control manager (sc.exe delete). Elsewhere the
    /// service is only its executable (the stand-in on Mono), which the uninstaller deletes itself.
    /// A name the command leaves empty is the service's own.
    /// </summary>
    public class UninstallSystemServiceCommandHandler : ICommandHandler<UninstallSystemServiceCommand>
    {
        private readonly ISystemService _service;

        public UninstallSystemServiceCommandHandler(ISystemService service)
        {
            if (service == null) throw new ArgumentNullException("service");
            _service = service;
        }

        public bool Handle(UninstallSystemServiceCommand command)
        {
            var name = string.IsNullOrEmpty(command.ServiceName) ? _service.Name : command.ServiceName;

            if (_service.IsInstalled && !_service.Stop())
                return false;

            if (!ServiceControlProgram.IsAvailable)
                return true;

            return ServiceControlProgram.Run("delete", "\"" + name + "\"").Success;
        }
    }
}
