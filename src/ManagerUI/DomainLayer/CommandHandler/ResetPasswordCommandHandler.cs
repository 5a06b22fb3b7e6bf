/*
 * Resets a password by flattening the command with HandlerRequestHelper and forwarding it to the
 * service's ResetPassword operation. Its bool result is returned as is.
 */
using System;
using CommandPattern;
using CommandPattern.Commands;
using ManagerUI.Common;

namespace ManagerUI.DomainLayer.CommandHandler
{
    public class ResetPasswordCommandHandler : ICommandHandler<ResetPasswordCommand>
    {
        private readonly IWebReferenceProvider provider;
        /// <summary>
        /// A null provider is rejected up front with ArgumentNullException.
        /// </summary>
        public ResetPasswordCommandHandler(IWebReferenceProvider provider)
        {
            if (provider == null)
                throw new ArgumentNullException("provider");
            this.provider = provider;
        }

        public bool Handle(ResetPasswordCommand req)
        {
            return provider.GetService().ResetPassword(HandlerRequestHelper.FlattenStatic(req));
        }
    }
}
