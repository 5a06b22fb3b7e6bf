/*
 * Dispatches a request to a handler found by type. It closes the handler interface over the
 * request's runtime type and result type, asks the resolver for an instance, and calls Handle
 * through dynamic binding.
 */
using System;
using System.Diagnostics;

namespace CommandPattern {
    public class RequestProcessor : IRequestProcessor {
        private readonly IHandlerResolver resolver;

        public RequestProcessor(IHandlerResolver resolver) {
            if(resolver == null) {
                throw new ArgumentException("resolver");
            }
            this.resolver = resolver;
        }

        [DebuggerStepThrough]
        public TResult Process<TResult>(IRequest<TResult> query) {
            var handlerType = typeof(IRequestHandler<,>).MakeGenericType(query.GetType(), typeof(TResult));
            var handler = resolver.GetInstance(handlerType);
            return ((dynamic)handler).Handle((dynamic)query);
        }
    }
}
