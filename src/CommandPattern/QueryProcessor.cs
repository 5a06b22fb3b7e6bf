/*
 * Finds and runs the handler for a query at runtime. Process closes IQueryHandler over the query's
 * concrete type and its result type and asks the resolver for that handler. It then calls Handle
 * through dynamic, so the call binds to the concrete query type.
 */
namespace CommandPattern
{
    using System;

    public class QueryProcessor : IQueryProcessor
    {
        private readonly IHandlerResolver resolver;

        public QueryProcessor(IHandlerResolver resolver)
        {
            if (resolver == null)
            {
                throw new ArgumentException("resolver");
            }

            this.resolver = resolver;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public TResult Process<TResult>(IQuery<TResult> query) where TResult : class
        {
            var handlerType = typeof(IQueryHandler<,>).MakeGenericType(query.GetType(), typeof(TResult));
            dynamic handler = this.resolver.GetInstance(handlerType);
            return handler.Handle((dynamic)query);
        }
    }
}
