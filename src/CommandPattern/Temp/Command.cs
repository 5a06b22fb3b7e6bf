/*
 * Handler decorators. ExceptionHandler wraps a query handler and turns any exception into the
 * result type's default value. CompositeHandler runs a list of command handlers and combines their
 * boolean results. CommandHandler implements both the command and the bool query handler
 * interfaces, so either decorator can wrap it.
 */
using System;
using System.Collections.Generic;

namespace CommandPattern.Temp
{
	internal class Command : ICommandObject, IQueryObject<bool> { }

	internal class Query : IQueryObject<string> { }

	internal class QueryHandler : IQueryHandler<Query, string>
	{
		public string Handle(Query arg)
		{
			throw new NotImplementedException();
		}
	}

	internal class CommandHandler : ICommandHandler<Command>, IQueryHandler<Command, bool>
	{
		public bool Handle(Command arg)
		{
			throw new NotImplementedException();
		}
	}

	internal class ExceptionHandler<T, U> : IQueryHandler<T, U> where T : IQueryObject<U>
	{
		private readonly IQueryHandler<T, U> handler;

		public ExceptionHandler(IQueryHandler<T, U> handler)
		{
			this.handler = handler;
		}

		public U Handle(T arg)
		{
			try
			{
				return this.handler.Handle(arg);
			}
			catch
			{
				// Any exception yields default(U), which is null for reference types and false for
				// bool.
				return default(U);
			}
		}
	}

	internal class CompositeHandler<T> : ICommandHandler<T>, IQueryHandler<T, bool> where T : ICommandObject
	{
		private readonly IEnumerable<ICommandHandler<T>> handlers;

		public CompositeHandler(IEnumerable<ICommandHandler<T>> handlers)
		{
			this.handlers = handlers;
		}

		public bool Handle(T arg)
		{
			// Starts at true, so an empty handler list yields true.
			var result = true;

			foreach (var item in this.handlers)
			{
				// &= does not short-circuit, so every handler runs even after one returns false;
				// the result is true only if all of them return true.
				result &= item.Handle(arg);
			}

			return result;
		}
	}

	internal static class Example
	{
		private static void Run()
		{
			var cmdHandler = new CommandHandler();
			var queryHandler = new QueryHandler();

			var excHandlerCmd = new ExceptionHandler<Command, bool>(cmdHandler);
			var excHandlerQuery = new ExceptionHandler<Query, string>(queryHandler);

			// List<CommandHandler> is accepted as IEnumerable<ICommandHandler<Command>> through
			// covariance; the same instance appears three times, so it handles each command three
			// times.
			var compositeCmdHandler = new CompositeHandler<Command>(new List<CommandHandler> { cmdHandler, cmdHandler, cmdHandler });


		}
	}
}
