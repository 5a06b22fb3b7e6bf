using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommandPattern;
using System.Web.Services.Protocols;
using CommandPattern.Queries;
using ManagerUI.Common;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class CheckProductCodeQueryHandler : IQueryHandler<CheckProductCodeQuery, CheckProductCodeQueryResult>
    {
        private readonly IWebReferenceProvider provider;
        /// <summary>
        /// Ordered longest first so the full SoapException prefix is removed before shorter
        /// fragments. Each entry is stripped wherever it occurs, so a message containing "System"
        /// elsewhere loses that text too.
        /// </summary>
        private readonly IList<String> _ignoredPrefixes = new List<String>
        {
            "System.Web.Services.Protocols.SoapException: ",
            "System.Web.Services.Protocols.SoapException:",
            "System.Web.Services.Protocols.SoapException",
            "System.Web.Services.Protocols",
            "System.Web.Services",
            "System.Web",
            "System"
        };

        private readonly IExceptionConverter<SoapException> parser;

        public CheckProductCodeQueryHandler(IWebReferenceProvider provider, IExceptionConverter<SoapException> parser)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            this.provider = provider;
            this.parser = parser;
        }


        public CheckProductCodeQueryResult Handle(CheckProductCodeQuery query)
        {
            try
            {
                var service = provider.GetService();
                var reply = service.CheckProductCode(HandlerRequestHelper.FlattenStatic(query));

                return HandlerRequestHelper.ExtractStatic<CheckProductCodeQueryResult>(reply);
            }
            catch (SoapException e)
            {
                var errorString = parser.Convert(e).Message;
                foreach (var ignoredPrefix in _ignoredPrefixes)
                {
                    if (errorString.Contains(ignoredPrefix))
                    {
                        errorString = errorString.Replace(ignoredPrefix, "");
                    }
                }

                return new CheckProductCodeQueryResult
                {
                    IsValid = false,
                    Warnings = new List<Warning>()
                    {
                        new Warning { Message = errorString }
                    }
                };

            }
            catch (Exception e)
            {
                return new CheckProductCodeQueryResult
                {
                    IsValid = false,
                    Warnings = new List<Warning>()
                    {
                        new Warning(e)
                    }
                };
            }
        }
    }
}
