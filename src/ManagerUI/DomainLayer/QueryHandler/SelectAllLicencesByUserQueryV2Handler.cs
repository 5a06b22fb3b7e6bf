/*
 * Licence list lookup for the V2 query. The flattened query goes to LoadLicenceListQueryV2, and
 * the reply is extracted as a SelectAllLicencesByUserQueryV2Result object rather than a bare list.
 */
using System;
using CommandPattern.Queries;
using ManagerUI.Common;
using DataContracts;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class SelectAllLicencesByUserQueryV2Handler : CommandPattern.IQueryHandler<SelectAllLicencesByUserQueryV2, SelectAllLicencesByUserQueryV2Result>
    {
        private readonly IWebReferenceProvider provider;
        
        public SelectAllLicencesByUserQueryV2Handler(IWebReferenceProvider provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            this.provider = provider;
        }
        
        public SelectAllLicencesByUserQueryV2Result Handle(SelectAllLicencesByUserQueryV2 query)
        {
            // The request is built before the service is obtained, so a failure while flattening
            // stops before any service access.
            var request = HandlerRequestHelper.FlattenStatic(query);
            var response = provider.GetService().LoadLicenceListQueryV2(request);
            return HandlerRequestHelper.ExtractStatic<SelectAllLicencesByUserQueryV2Result>(response);
        }
    }
}
