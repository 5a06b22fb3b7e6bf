/*
 * Forwards a password-restore command, flattened by HandlerRequestHelper, to the service's
 * RestorePassword operation. Whatever bool that operation gives back is returned.
 */
using System;
using CommandPattern;
using CommandPattern.Commands;
using ManagerUI.Common;
namespace ManagerUI.DomainLayer.CommandHandler
{
    public class RestorePasswordCommandHandler : ICommandHandler<RestorePasswordCommand>
    {
         private readonly IWebReferenceProvider provider;
        public RestorePasswordCommandHandler(IWebReferenceProvider provider)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");
            this.provider = provider;
        }

        public bool Handle(RestorePasswordCommand command)
        {
            // Nothing here checks the result or catches exceptions, so service failures reach the
            // caller.
            return provider.GetService().RestorePassword(HandlerRequestHelper.FlattenStatic(command));
        }
    }
}
