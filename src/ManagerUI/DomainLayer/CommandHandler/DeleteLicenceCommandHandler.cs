using System.Windows.Forms;
using CommandPattern;
using CommandPattern.Queries;
using ManagerUI.Common;
using ManagerUI.Common.Command;

namespace ManagerUI.DomainLayer.CommandHandler {
	/// <summary>
	/// Asks the user to confirm, then removes the licence through the licence manager's pipe.
	/// </summary>
	public class DeleteLicenceCommandHandler : ICommandHandler<DeleteLicenceCommand> {
		private readonly INamedPipeClient _pipe;
		public DeleteLicenceCommandHandler(INamedPipeClient pipe) { _pipe = pipe; }
		/// <summary>
		/// Returns true only when the user answers Yes and the manager reports the key removed.
		/// Closing the dialog counts as a refusal.
		/// </summary>
		public bool Handle(DeleteLicenceCommand command) {
			var message = "Вы уверены, что хотите удалить лицензию? Это действие необратимо.";
			if (MessageBox.Show(message, "Пожалуйста, подтвердите операцию", MessageBoxButtons.YesNo) != DialogResult.Yes) {
				return false;
			}
			var remove = "/remove " + command.DongleId;
			return _pipe.PassCommand(remove) && _pipe.PopCommandResult(remove).Contains("removed");
		}
	}
}
