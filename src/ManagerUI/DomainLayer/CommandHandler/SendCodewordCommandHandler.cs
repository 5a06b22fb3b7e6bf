/*
 * Passes a codeword-sending command to the service's SendCodeword operation in the flattened form
 * from HandlerRequestHelper. That operation's bool is returned directly.
 */
using System;
namespace ManagerUI.DomainLayer.CommandHandler
{
    public class SendCodewordCommandHandler : CommandPattern.ICommandHandler<CommandPattern.Commands.SendCodewordCommand>
    {
        private readonly ManagerUI.Common.IWebReferenceProvider provider;
        /// <summary>
        /// The guard means a handler cannot exist without a provider, so Handle needs no null
        /// check.
        /// </summary>
        public SendCodewordCommandHandler(ManagerUI.Common.IWebReferenceProvider provider)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");
            this.provider = provider;
        }

        public bool Handle(CommandPattern.Commands.SendCodewordCommand req)
        {
            return provider.GetService().SendCodeword(HandlerRequestHelper.FlattenStatic(req));
        }
    }
}
