/*
 * Unbinds a licence by flattening the command, aliased here as Command, with HandlerRequestHelper
 * and handing it to the service's UnbindLicenceCommand operation. The bool result passes straight
 * through.
 */
using Command = CommandPattern.Commands.UnbindLicenceCommand;

using System;
namespace ManagerUI.DomainLayer.CommandHandler
{
    public class UnbindLicenceCommandHandler : CommandPattern.ICommandHandler<Command>
    {
        private readonly ManagerUI.Common.IWebReferenceProvider provider;
        public UnbindLicenceCommandHandler(ManagerUI.Common.IWebReferenceProvider provider)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");
            this.provider = provider;
        }

        public bool Handle(Command command)
        {
            // Flattening runs before GetService, so a failure here stops the call before the
            // service is fetched.
            var serializedObject = HandlerRequestHelper.FlattenStatic(command);
            return provider.GetService().UnbindLicenceCommand(serializedObject);
        }
    }
}
