/*
 * Handles a licence-creation command by flattening it with HandlerRequestHelper and passing the
 * result to the service's RegisterLicence call. The bool from that call is returned unchanged.
 */
using System;

using CommandPattern;
using CommandPattern.Commands;

using ManagerUI.Common;

namespace ManagerUI.DomainLayer.CommandHandler
{
    public class CreateLicenceCommandHandler : ICommandHandler<CreateLicenceCommand>
    {
        private readonly IWebReferenceProvider provider;
        /// <summary>
        /// A null provider fails here with ArgumentNullException, so Handle never dereferences
        /// null.
        /// </summary>
        public CreateLicenceCommandHandler(IWebReferenceProvider provider)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");
            this.provider = provider;
        }

        public bool Handle(CreateLicenceCommand command)
        {
            // The service is fetched from the provider on every call; only the provider is stored.
            return provider.GetService().RegisterLicence(HandlerRequestHelper.FlattenStatic(command));
        }
    }
}
