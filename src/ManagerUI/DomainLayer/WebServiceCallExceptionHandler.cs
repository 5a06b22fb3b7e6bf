/*
 * Decorates query and command handlers used for web-service requests. The inner handler is wrapped
 * in a SOAP-exception decorator with the default converter, and anything that escapes is raised
 * again with a different exception type. Queries separate host-unreachable, other web and
 * application errors; commands turn every failure into an ApplicationException.
 */
using System;
using CommandPattern;
using CommandPattern.Queries;
using DataContracts;
using ManagerUI.Common;
using System.Net;

namespace ManagerUI.DomainLayer
{
    public class WebServiceCallExceptionHandler<TArgument, TResult> : IQueryHandler<TArgument, TResult>
        where TArgument : IQuery<TResult>, IWebServiceRequest<TResult>
        where TResult : class
    {
        private readonly SoapExceptionInQueryHandler<TArgument, TResult> handler;

        public WebServiceCallExceptionHandler(IQueryHandler<TArgument, TResult> handler)
        {
            this.handler = new SoapExceptionInQueryHandler<TArgument, TResult>(handler, new DefaultSoapExceptionConverter());
        }

        public TResult Handle(TArgument query)
        {
            try
            {
                return handler.Handle(query);
            }
            catch (WebException e) 
            {
                // The check is on message text: a WebException whose message contains "503"
                // becomes HostUnreacheableException, and any other becomes WebServiceException.
                if (e.Message.Contains("503"))
                {
                    throw new HostUnreacheableException(e);
                }
                throw new WebServiceException(e);
            }
            catch (ApplicationException e)
            {
                throw new WebServiceException(e);
            }
            catch (Exception e)
            {
                var messg = e.Message;
                // Every other exception, including a WebServiceException raised further down,
                // becomes a plain ApplicationException with only the same message and no inner
                // exception.
                throw new ApplicationException(e.Message);
            }
        }
    }

    public class WebServiceCallExceptionHandler<TArgument>
        : ICommandHandler<TArgument>, IRequestHandler<TArgument, bool>
        where TArgument : ICommand, IWebServiceRequest<bool>
    {
        private readonly SoapExceptionInCommandHandler<TArgument> handler;

        public WebServiceCallExceptionHandler(ICommandHandler<TArgument> handler)
        {
            this.handler = new SoapExceptionInCommandHandler<TArgument>(handler, new DefaultSoapExceptionConverter());
        }

        public bool Handle(TArgument query)
        {
            try
            {
                return handler.Handle(query);
            }
            catch (Exception e)
            {
                var messg = e.Message;
                throw new ApplicationException(e.Message);
            }
        }
    }
}
