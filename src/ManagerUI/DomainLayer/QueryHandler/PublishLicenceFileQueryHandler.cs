using System;
using CommandPattern;
using CommandPattern.Queries;
using ManagerUI.Common;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class PublishLicenceFileQueryHandler : IQueryHandler<PublishLicenceFileQuery, String>
    {
        private readonly IWebReferenceProvider provider;
        public PublishLicenceFileQueryHandler(IWebReferenceProvider provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            this.provider = provider;
        }

        /// <summary>
        /// The service result is discarded and an empty string is always returned; failures surface
        /// only as exceptions from the call.
        /// </summary>
        public String Handle(PublishLicenceFileQuery query)
        {
            provider.GetService().DownloadLicenceFile(HandlerRequestHelper.FlattenStatic(query));
            return String.Empty;
        }
    }
}
