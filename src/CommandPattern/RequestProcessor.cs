/*
 * Dispatches a request to the handler that the resolver supplies for the request's concrete type
 * and its result type.
 */
using System;
using System.Diagnostics;

namespace CommandPattern
{
	public class RequestProcessor : IRequestProcessor
	{
		private readonly IHandlerResolver resolver;

		public RequestProcessor(IHandlerResolver resolver)
		{
			if (resolver == null)
			{
				throw new ArgumentException("resolver");
			}

			this.resolver = resolver;
		}

		[DebuggerStepThrough]
		public TResult Process<TResult>(IRequest<TResult> query)
		{
			// The runtime type is used rather than IRequest<TResult>, so a query of class Q asks
			// for IRequestHandler<Q, TResult>; a null query throws here.
			var genericHandlerType = typeof(IRequestHandler<,>).MakeGenericType(query.GetType(), typeof(TResult));
			dynamic handler = this.resolver.GetInstance(genericHandlerType);

			// Dynamic binding calls Handle with the query as its runtime type.
			return handler.Handle((dynamic)query);
		}
	}
}
