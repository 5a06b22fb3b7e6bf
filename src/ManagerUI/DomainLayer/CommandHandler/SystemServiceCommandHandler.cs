/*
 * Runs start, stop, restart or connect operations on the injected system service, chosen by the
 * command's action. The constructor builds a lookup table once, binding each of the four actions
 * to the matching service method. Handle invokes that entry and returns its result.
 */
using System;
using System.Collections.Generic;
using CommandPattern;
using ManagerUI.Common;
using ManagerUI.Common.Command;

namespace ManagerUI.DomainLayer.CommandHandler {
	public class SystemServiceCommandHandler : ICommandHandler<SystemServiceCommand> {
		private readonly ISystemService svc;
		private IDictionary<SystemServiceAction, Func<bool>> registrar;

		public SystemServiceCommandHandler(ISystemService svc) {
			this.svc = svc;
			this.registrar = new Dictionary<SystemServiceAction, Func<bool>> {
				{ SystemServiceAction.Connect, this.svc.Connect },
				{ SystemServiceAction.Start, this.svc.Start }, 
				{ SystemServiceAction.Stop, this.svc.Stop }, 
				{ SystemServiceAction.Restart, this.svc.Restart }
			};
		}
		
		public bool Handle(SystemServiceCommand req) {

			// Any action outside those four raises an ApplicationException naming it.
			if (!this.registrar.ContainsKey(req.Action)) {
				throw new ApplicationException(string.Format("Unknown command sequence: {0}", req.Action.ToString()));
			}
			return this.registrar[req.Action].Invoke();
		}
	}
}
