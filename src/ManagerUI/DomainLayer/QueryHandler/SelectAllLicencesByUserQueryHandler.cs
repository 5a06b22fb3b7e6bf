/*
 * Loads the licence list for a user query from the web service and returns it as an IList of
 * LicenceDTO. The query is flattened with HandlerRequestHelper before the call, and the reply is
 * extracted after it.
 */
using System;
using System.Collections.Generic;
using CommandPattern.Queries;
using ManagerUI.Common;
using DataContracts;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class SelectAllLicencesByUserQueryHandler : CommandPattern.IQueryHandler<SelectAllLicencesByUserQuery, IList<LicenceDTO>>
    {
        private readonly IWebReferenceProvider provider;
        
        public SelectAllLicencesByUserQueryHandler(IWebReferenceProvider provider)
        {
            // A null provider is refused here, so Handle can call GetService without checking it.
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            this.provider = provider;
        }
        
        public IList<LicenceDTO> Handle(SelectAllLicencesByUserQuery query)
        {
            var request = HandlerRequestHelper.FlattenStatic(query);
            var response = provider.GetService().LoadLicenceListQuery(request);
            return HandlerRequestHelper.ExtractStatic<IList<LicenceDTO>>(response);
        }
    }
}
