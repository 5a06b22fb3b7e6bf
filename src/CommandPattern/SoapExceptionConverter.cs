/*
 * Turns a SoapException into a local exception. The Actor picks a builder from a name-to-builder
 * map, and the message is cut out of the SOAP text. The default converter wires this parser to an
 * ExceptionFactory.
 */
using System;
using System.Collections.Generic;
using System.Web.Services.Protocols;

namespace CommandPattern {

    public class SoapExceptionConverter : IExceptionConverter<SoapException> {
        /// <summary>
        /// Parsing matches these exact texts, including their spaces.
        /// </summary>
        public static string SoapExceptionHeader = "System.Web.Services.Protocols.SoapException: ";
        public static string SoapExceptionDelimiter = " ---> ";
        private readonly IDictionary<string, Func<string, Exception>> factory;

        public SoapExceptionConverter(IDictionary<string, Func<string, Exception>> factory) {
            this.factory = factory;
        }

        public Exception Convert(SoapException ex) {
            var actor = ex.Actor;
            var error = ex.Message;
            // An actor with no registered builder is reported as an ApplicationException that
            // carries the raw text.
            if (!factory.ContainsKey(actor)) {
                throw new ApplicationException(String.Format("Soap Exception Handler: unregistered exception.\nBuffer: {0}", error));
            }
            var message = string.Empty;
            // Example: the text "System.Web.Services.Protocols.SoapException: Bad id --->
            // TimeoutException: ..." with actor "TimeoutException" finds the actor after the
            // delimiter. The content is then "Bad id ---> ", and the message becomes "Bad id".
            if (error.IndexOf(SoapExceptionHeader) != -1 && error.IndexOf(SoapExceptionDelimiter) != -1 && error.IndexOf(actor, error.IndexOf(SoapExceptionDelimiter)) != -1) {
                var start = error.IndexOf(actor, error.IndexOf(SoapExceptionDelimiter));
                var content = error.Substring(SoapExceptionHeader.Length, start - SoapExceptionHeader.Length);
                message = content.Substring(0, content.IndexOf(SoapExceptionDelimiter));
            }
            else if (error.IndexOf(SoapExceptionDelimiter) != -1) {
                message = error.Substring(0, error.IndexOf(SoapExceptionDelimiter));
            }
            else {
                // Text with no delimiter at all cannot be split into a message.
                throw new ArgumentException(String.Format("Unknown exception format.\nBuffer: {0}", error));
            }
            return factory[actor](message);
        }
    }

    public class DefaultSoapExceptionConverter : IExceptionConverter<SoapException> {
        private IDictionary<string, Func<string, Exception>> factory;
        private IExceptionConverter<SoapException> parser;

        public DefaultSoapExceptionConverter() {
            factory = new ExceptionFactory();
            parser = new SoapExceptionConverter(factory);
        }

        public Exception Convert(SoapException other) {
            return parser.Convert(other);
        }
    }
}
