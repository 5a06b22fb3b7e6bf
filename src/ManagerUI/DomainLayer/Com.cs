/*
 * Defines the exceptions raised for failed remote calls. Every WebServiceException message is
 * wrapped in one fixed prefix format. HostUnreacheableException passes a fixed text through that
 * same format.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace ManagerUI.DomainLayer
{
    public class WebServiceException : Exception
    {
        private static readonly String message_format = "An exception when calling remote host: \n{0}";

        /// <summary>
        /// The inner exception's message becomes the formatted text, and inner is kept as
        /// InnerException.
        /// </summary>
        public WebServiceException(Exception inner) : base(String.Format(message_format, inner.Message), inner) {}
        public WebServiceException(String message) : base(String.Format(message_format, message)) {}
        public WebServiceException(String message, Exception inner) : base(String.Format(message_format, message), inner) { }
    }

    public sealed class HostUnreacheableException : WebServiceException
    {
        private static readonly String message = "Remote host is unavailable";
        public HostUnreacheableException() : base(message)  { }
        public HostUnreacheableException(Exception inner) : base(message, inner) { }
    }
}
