/*
 * Builds a command handler and a query handler, wraps each in an ExceptionHandler, and groups the
 * same command handler three times in a CompositeHandler.
 */
using System.Collections.Generic;

namespace CommandPattern.Temp
{
	static class Example
	{
		static void Run()
		{
			var command = new CommandHandler();
			var query = new QueryHandler();

			var safeCommand = new ExceptionHandler<Command, bool>(command);
			var safeQuery = new ExceptionHandler<Query, string>(query);

			var group = new CompositeHandler<Command>(new List<CommandHandler>
			{
				command,
				command,
				command
			});
		}
	}
}
