/*
 * Sends a workstation-registration command to the service's RegisterStation operation after
 * flattening it with HandlerRequestHelper. The service's bool result is reported as the handler's
 * own.
 */
using System;
namespace ManagerUI.DomainLayer.CommandHandler
{
    public class RegisterWorkstationCommandHandler : CommandPattern.ICommandHandler<CommandPattern.Commands.RegisterWorkstationCommand>
    {
        private readonly ManagerUI.Common.IWebReferenceProvider provider;
        public RegisterWorkstationCommandHandler(ManagerUI.Common.IWebReferenceProvider provider)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");
            this.provider = provider;
        }

        public bool Handle(CommandPattern.Commands.RegisterWorkstationCommand command)
        {
            // GetService is called anew for each command, so nothing from an earlier call is
            // reused.
            return provider.GetService().RegisterStation(HandlerRequestHelper.FlattenStatic(command));
        }
    }
}
