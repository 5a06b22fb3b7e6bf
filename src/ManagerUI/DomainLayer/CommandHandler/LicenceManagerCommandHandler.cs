/*
 * Sends a command's CommandLine unchanged as the QueryLine of a LicenceManagerQuery to the
 * injected query handler, and reports whether the licence manager accepted it.
 */
using System;
using System.Security.Cryptography;
using CommandPattern;
using ManagerUI.Common.Command;
using ManagerUI.Common.Query;

namespace ManagerUI.DomainLayer.CommandHandler {
	public class LicenceManagerCommandHandler : ICommandHandler<LicenceManagerCommand> {
		private readonly IQueryHandler<LicenceManagerQuery, string> _queryHandler;

		public LicenceManagerCommandHandler(IQueryHandler<LicenceManagerQuery, string> queryHandler) {
			if (queryHandler == null) {
				throw new ArgumentNullException("queryHandler");
			}
			_queryHandler = queryHandler;
		}
		
		public bool Handle(LicenceManagerCommand command) {
			var response = this._queryHandler.Handle(new LicenceManagerQuery() { QueryLine = command.CommandLine });
			// Success requires the exact reply "StateUpdated"; any other text, including null,
			// gives false.
			return (response == "StateUpdated");
		}
	}
}
