/*
 * Publishes a licence file through the web service for a V2 query and returns the typed result.
 * The query is flattened by HandlerRequestHelper and sent through the provider's service, and the
 * reply is extracted as a PublishLicenceFileQueryV2Result.
 */
using System;
using CommandPattern;
using CommandPattern.Queries;
using ManagerUI.Common;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class PublishLicenceFileQueryV2Handler : IQueryHandler<PublishLicenceFileQueryV2, PublishLicenceFileQueryV2Result>
    {
        private readonly IWebReferenceProvider provider;

        public PublishLicenceFileQueryV2Handler(IWebReferenceProvider provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            this.provider = provider;
        }
        
        public PublishLicenceFileQueryV2Result Handle(PublishLicenceFileQueryV2 query)
        {
            dynamic response = provider.GetService().PublishLicenceFileV2(HandlerRequestHelper.FlattenStatic(query));
            // The dynamic argument makes this call bind at run time, so its result is converted to
            // the return type only then.
            return HandlerRequestHelper.ExtractStatic<PublishLicenceFileQueryV2Result>(response);
        }
    }
}
