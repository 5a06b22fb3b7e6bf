/*
 * Answers the default-credentials query with null on every call.
 */
using System.Net.NetworkInformation;

using CommandPattern;
using DataContracts;
using ManagerUI.Common.Query;


namespace ManagerUI.DomainLayer.QueryHandler
{
    public class GetDefaultCredentialsQueryHandler : IQueryHandler<GetDefaultCredentialsQuery, IOwnerCredentials>
    {
        public IOwnerCredentials Handle(GetDefaultCredentialsQuery query)
        {
            return null;
        }
    }
}
