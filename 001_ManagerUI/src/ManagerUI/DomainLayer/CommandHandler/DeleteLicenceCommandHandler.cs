using System.Windows.Forms;
using CommandPattern;
using CommandPattern.Queries;
using ManagerUI.Common;
using ManagerUI.Common.Command;

namespace ManagerUI.DomainLayer.CommandHandler {
	/// <summary>
	/// Asks the user to confirm before a licence is deleted. It does not delete anything itself.
	/// </summary>
	public class DeleteLicenceCommandHandler : ICommandHandler<DeleteLicenceCommand> {
		public DeleteLicenceCommandHandler() {}
		/// <summary>
		/// Returns true only when the user answers Yes. Closing the dialog counts as a refusal.
		/// </summary>
		public bool Handle(DeleteLicenceCommand command) {
			var message = "Вы уверены, что хотите удалить лицензию? Это действие необратимо.";
			if (MessageBox.Show(message, "Пожалуйста, подтвердите операцию", MessageBoxButtons.YesNo) != DialogResult.Yes) {
				return false;
			}
			return true;
		}
	}
}
