/*
 * Handles a DisconnectUserCommand by returning true at once; no disconnect work is done here.
 */
using ManagerUI.Common.Command;
using CommandPattern;
using System.Windows.Forms;

namespace ManagerUI.DomainLayer.CommandHandler
{
    public class DisconnectUserCommandHandler  : ICommandHandler<DisconnectUserCommand>
    {
        public bool Handle(DisconnectUserCommand command) {
			return true;
		}
    }
}
