/*
 * Accepts a FetchLicenceCommand and reports success at once, without doing any work or reading the
 * command's data.
 */
using CommandPattern;
using CommandPattern.Queries;
using ManagerUI.Common;
using ManagerUI.Common.Command;

namespace ManagerUI.DomainLayer.CommandHandler {
	public class FetchLicenceCommandHandler : ICommandHandler<FetchLicenceCommand> {
		public FetchLicenceCommandHandler() {}
		public bool Handle(FetchLicenceCommand command) {
			return true;
		}
	}
}
