/*
 * Answers a DownloadDongleFileQuery through the provider's web service. The query goes through
 * HandlerRequestHelper.FlattenStatic and is sent to DownloadDongleFile, and ExtractStatic produces
 * the typed result from the reply. A null provider is rejected at construction.
 */
using System;
using CommandPattern;
using CommandPattern.Queries;
using ManagerUI.Common;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class DownloadDongleFileQueryHandler : IQueryHandler<DownloadDongleFileQuery, DownloadDongleFileQueryResult>
    {
        private readonly IWebReferenceProvider provider;

        public DownloadDongleFileQueryHandler(IWebReferenceProvider provider)
        {
            if (provider == null) throw new ArgumentNullException("provider");
            this.provider = provider;
        }

        public DownloadDongleFileQueryResult Handle(DownloadDongleFileQuery query)
        {
            return HandlerRequestHelper.ExtractStatic<DownloadDongleFileQueryResult>(
                provider.GetService().DownloadDongleFile(HandlerRequestHelper.FlattenStatic(query))
                );
        }
    }
}
