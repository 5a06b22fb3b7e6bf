/*
 * Decorator that runs an inner command handler and uses the given converter to turn any
 * SoapException it throws into another exception; other exceptions and the result pass through
 * unchanged.
 */
using System;
using System.Web.Services.Protocols;

namespace CommandPattern
{
    public class SoapExceptionInCommandHandler<TInput> : ICommandHandler<TInput>
            where TInput : ICommand
    {

        readonly ICommandHandler<TInput> handler;
        readonly IExceptionConverter<SoapException> parser;

        public SoapExceptionInCommandHandler(ICommandHandler<TInput> handler, IExceptionConverter<SoapException> parser)
        {
            this.handler = handler;
            this.parser = parser;
        }
        #region ICommandHandler<TInput> Members

        public bool Handle(TInput command)
        {
            try
            {
                return handler.Handle(command);
            }
            catch (SoapException exc)
            {
                // The converted exception is thrown in place of the SOAP fault, so callers see the
                // converter's exception type instead.
                throw parser.Convert(exc);
            }
        }

        #endregion
    }

}
