using CommandPattern;
using ManagerUI.Common;
using ManagerUI.Common.Command;
using ManagerUI.Common.Query;

namespace ManagerUI.DomainLayer.CommandHandler {
	/// <summary>
	/// Stores owner credentials in the shared application state.
	/// </summary>
	public class UpdateOwnerCredentialsCommandHandler : ICommandHandler<SetOwnerCredentialsCommand> {
		private readonly ApplicationState _state;
		public UpdateOwnerCredentialsCommandHandler(ApplicationState state) {
			_state = state;
		}
		
		/// <summary>
		/// The value is not validated, so a null Owner replaces the stored credentials.
		/// </summary>
		public bool Handle(SetOwnerCredentialsCommand command) {
			// Update state object to hold the new Owner Credentials
			this._state.OwnerCredentials = command.Owner;
			// Return true, nothing else to do.
			return true;
		}
	}
}
