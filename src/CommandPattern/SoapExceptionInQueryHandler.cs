/*
 * A decorator that runs an inner query handler and rethrows any SoapException as the exception the
 * converter builds; other exceptions pass through unchanged.
 */
using System;
using System.Web.Services.Protocols;

namespace CommandPattern {

    public class SoapExceptionInQueryHandler<TQuery, TResult> : IQueryHandler<TQuery, TResult> where TQuery : IQuery<TResult> where TResult : class {
        private readonly IQueryHandler<TQuery, TResult> handler;
        private readonly IExceptionConverter<SoapException> parser;

        public SoapExceptionInQueryHandler(IQueryHandler<TQuery, TResult> handler, IExceptionConverter<SoapException> parser) {
            this.handler = handler;
            this.parser = parser;
        }

        #region IQueryHandler<TQuery,TResult> Members

        public TResult Handle(TQuery query) {
            try {
                return handler.Handle(query);
            }
            catch (SoapException ex) {
                // The converted exception is thrown fresh here, so its stack trace starts at this
                // line rather than in the inner handler.
                throw parser.Convert(ex);
            }
        }

        #endregion
    }
}
