using System;
using CommandPattern;
using CommandPattern.Commands;
using ManagerUI.Common;

namespace ManagerUI.DomainLayer.CommandHandler
{
    /// <summary>
    /// Binds a licence to this station on the licensing service.
    /// </summary>
    public class BindLicenceCommandHandler : ICommandHandler<BindLicenceCommand>
    {
        private readonly IWebReferenceProvider provider;
        /// <summary>
        /// A null provider fails at construction rather than at the first Handle.
        /// </summary>
        public BindLicenceCommandHandler(IWebReferenceProvider provider)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");
            this.provider = provider;
        }

        public bool Handle(BindLicenceCommand command)
        {
            // The command is passed through HandlerRequestHelper.FlattenStatic, and the service's
            // result is returned unchanged. GetService is called on each command.
            return provider.GetService().BindLicenceCommand(HandlerRequestHelper.FlattenStatic(command));
        }
    }
}
