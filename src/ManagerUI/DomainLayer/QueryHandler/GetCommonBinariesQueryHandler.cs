/*
 * Fetches the common binaries from the web service and copies each returned item into a new list
 * of WebFileOutput. The query is flattened by HandlerRequestHelper and sent through the service
 * from the injected provider. The loosely typed reply is then read field by field.
 */
using System;
using System.Collections.Generic;
using CommandPattern.Queries;
using ManagerUI.Common;
using DataContracts;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class GetCommonBinariesQueryHandler : CommandPattern.IQueryHandler<GetCommonBinariesQuery, IList<WebFileOutput>>
    {
        private readonly IWebReferenceProvider provider;

        public GetCommonBinariesQueryHandler(IWebReferenceProvider provider)
        {
            // A null provider is refused at construction, so Handle can call GetService without
            // checking it.
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }

            this.provider = provider;
        }

        public IList<WebFileOutput> Handle(GetCommonBinariesQuery query)
        {
            var request = HandlerRequestHelper.FlattenStatic(query);
            // The reply is dynamic, so the service call and each element's Name, Buffer and Length
            // are bound at run time, and a missing member fails only then.
            dynamic response = provider.GetService().GetCommonBinaries(request);

            var returnList = new List<WebFileOutput>();
            foreach (var binaryResponse in response)
            {
                returnList.Add(new WebFileOutput
                {
                    Name = binaryResponse.Name,
                    Buffer = binaryResponse.Buffer,
                    Length = binaryResponse.Length
                });
            }

            return returnList;
        }
    }
}
