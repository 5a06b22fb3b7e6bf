/*
 * Updates a licence by sending the command, flattened with HandlerRequestHelper, to the service's
 * UpdateLicence operation. That operation's bool is returned unchanged.
 */
using System;
using CommandPattern;
using CommandPattern.Commands;
using ManagerUI.Common;

namespace ManagerUI.DomainLayer.CommandHandler
{
    public class UpdateLicenceCommandHandler : ICommandHandler<UpdateLicenceCommand>
    {
        private readonly IWebReferenceProvider provider;
        public UpdateLicenceCommandHandler(IWebReferenceProvider provider)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");
            this.provider = provider;
        }

        public bool Handle(UpdateLicenceCommand command)
        {
            // The provider supplies the service on each call, and Handle keeps no copy of it.
            return provider.GetService().UpdateLicence(HandlerRequestHelper.FlattenStatic(command));
        }
    }
}
