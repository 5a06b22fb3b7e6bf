using System;
namespace ManagerUI.DomainLayer.CommandHandler
{
    /// <summary>
    /// Registers a new owner with the licensing service, which mails the owner a codeword.
    /// </summary>
    public class RegisterOwnerCommandHandler : CommandPattern.ICommandHandler<CommandPattern.Commands.RegisterOwnerCommand>
    {
        private readonly ManagerUI.Common.IWebReferenceProvider provider;
        public RegisterOwnerCommandHandler(ManagerUI.Common.IWebReferenceProvider provider)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");
            this.provider = provider;
        }

        public bool Handle(CommandPattern.Commands.RegisterOwnerCommand req)
        {
            return provider.GetService().RegisterClient(HandlerRequestHelper.FlattenStatic(req));
        }
    }
}
