/*
 * Wraps a command handler so that a SOAP fault becomes a result instead of an exception: the inner
 * handler's boolean is returned as CommandResult.Value, and a caught SoapException is converted by
 * the supplied converter and returned as a single warning with Value false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CommandPattern;
using CommandPattern.Queries;

namespace WebServiceClient
{
    public class CommandResult : QueryResult
    {
        public bool Value { get; set; }
    }

    public class SoapExceptionToWarningHandler<TCommand> where TCommand : ICommand
    {

        private readonly ICommandHandler<TCommand> _handler;
        private readonly IExceptionConverter<System.Web.Services.Protocols.SoapException> _parser;

        public SoapExceptionToWarningHandler(ICommandHandler<TCommand> handler, IExceptionConverter<System.Web.Services.Protocols.SoapException> parser)
        {
            if (handler == null) throw new ArgumentNullException("handler");
            _handler = handler;
            if (parser == null) throw new ArgumentNullException("parser");
            _parser = parser;
        }

        public CommandResult Handle(TCommand cmd)
        {
            // Only SoapException is caught here; any other exception from the inner handler
            // reaches the caller unchanged.
            try
            {
                return new CommandResult { Value = _handler.Handle(cmd) };
            }
            catch (System.Web.Services.Protocols.SoapException e)
            {
                var ex = _parser.Convert(e);
                return new CommandResult { Value = false, Warnings = new List<Warning> { new Warning(ex) } };
            }
        }
    }
}
