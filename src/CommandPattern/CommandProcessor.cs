/*
 * Routes each command to the handler the resolver returns for ICommandHandler closed over the
 * command's runtime type.
 */
using System;

namespace CommandPattern
{
	public class CommandProcessor : ICommandProcessor
	{
		private readonly IHandlerResolver resolver;

		public CommandProcessor(IHandlerResolver resolver)
		{
			if (resolver == null)
			{
				throw new ArgumentNullException("resolver");
			}

			this.resolver = resolver;
		}

		public bool Process(ICommand command)
		{
			// A null command throws here, before the resolver is called.
			Type handlerType = typeof(ICommandHandler<>).MakeGenericType(new[] { command.GetType() });

			dynamic handler = this.resolver.GetInstance(handlerType);
			return handler.Handle((dynamic)command);
		}
	}
}
