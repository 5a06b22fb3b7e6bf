/*
 * Answers a CheckWorkstationQuery through the provider's web service. The query is passed through
 * HandlerRequestHelper.FlattenStatic and sent to CheckWorkstationQuery, and ExtractStatic builds
 * the typed result from the reply. A null provider is rejected at construction.
 */
using System;
using CommandPattern;
using CommandPattern.Queries;
using ManagerUI.Common;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class CheckWorkstationQueryHandler : IQueryHandler<CheckWorkstationQuery, CheckWorkstationQueryResult>
    {
        private readonly IWebReferenceProvider provider;

        public CheckWorkstationQueryHandler(IWebReferenceProvider provider)
        {
            if (provider == null) throw new ArgumentNullException("provider");
            this.provider = provider;
        }


        public CheckWorkstationQueryResult Handle(CheckWorkstationQuery query)
        {
           return HandlerRequestHelper.ExtractStatic<CheckWorkstationQueryResult>(
                    provider.GetService().CheckWorkstationQuery(HandlerRequestHelper.FlattenStatic(query))
            );
        }
    }
}
