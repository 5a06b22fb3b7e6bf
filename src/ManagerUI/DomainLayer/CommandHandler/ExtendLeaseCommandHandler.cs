/*
 * Extends a dongle's lease by requesting a fresh version 3 licence file for it and saving the
 * reply. Handle calls UpdateKey, which finds the dongle's key file, gathers the owner credentials
 * and machine id through the query processor, and publishes. Any message UpdateKey returns becomes
 * an ApplicationException.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using CommandPattern;
using CommandPattern.Queries;
using DataContracts;
using ManagerUI.Common;
using ManagerUI.Common.Command;
using ManagerUI.Common.Query;
using ManagerUI.Common.Utils;

namespace ManagerUI.DomainLayer.CommandHandler {
	public class ExtendLeaseCommandHandler : ICommandHandler<ExtendLeaseCommand> {
		private readonly IQueryProcessor _queryProcessor;
		private readonly IQueryHandler<GetDongleStateQuery, IList<IDongleModel>> _handler;
		private readonly ApplicationState _stateObject;
		
		public ExtendLeaseCommandHandler(ApplicationState stateObject, IQueryHandler<GetDongleStateQuery, 
			IList<IDongleModel>> handler,IQueryProcessor queryProcessor) {

			if (stateObject == null) {
				throw new ArgumentNullException("stateObject");
			}
			_stateObject = stateObject;
			
			if (handler == null) {
				throw new ArgumentNullException("handler");
			}
			_handler = handler;
			
			if (queryProcessor == null) {
				throw new ArgumentNullException("queryProcessor");
			}
			_queryProcessor = queryProcessor;
		}
		
		/// <summary>
		/// Returns null on success, and also when the keys folder or a matching file is absent, so
		/// only a failed publish yields a non-null message.
		/// </summary>
		private string UpdateKey(ulong number) {
			var loc = Assembly.GetExecutingAssembly().Location;
			var path = Path.GetDirectoryName(loc) + "/keys";
			if (! Directory.Exists(path)) {
				return null;
			}
			foreach (var filename in Directory.EnumerateFiles(path, "*.v3.lsn")) {
				try {
					// A file named "42.v3.lsn" yields 42. Names that do not parse throw and are
					// skipped by the outer catch, which also absorbs failures of the two queries
					// below.
					ulong num = ulong.Parse(Path.GetFileName(filename).Replace(".v3.lsn", ""));
					if (num != number) {
						continue;
					}
					var creds = _queryProcessor.Process<IOwnerCredentials>(new GetOwnerCredentialsQuery());
					var id = _queryProcessor.Process<IMachineId>(new GetMachineIdQuery());

					var q = new PublishLicenceFileQueryV2 {
						Version = 3,
						Creds = new OwnerCredentials(creds.Email, creds.PasswordHash),
						DongleId = (long)num,
						MachineId = new MachineId(id.Value),
					};
					// Only publish or save errors are caught here, and their message is returned
					// to Handle instead of moving on to the next file.
					try {
						var response = _queryProcessor.Process<PublishLicenceFileQueryV2Result>(q);
						KeyFile.Save(response);
					} catch (Exception e) {
						return e.Message;
					}
					return null;
				} catch (Exception) {
					// Possibly a parse error, ignore
					continue;
				}
			}
			return null;
		}

		public bool Handle(ExtendLeaseCommand command) {
			string response = this.UpdateKey(command.DongleId);
			if (response != null) {
				throw new ApplicationException(string.Format("Unable to extend licence: {0}.\n {1}", command.DongleId, response));	
			}
			return true;
		}
	}
}
