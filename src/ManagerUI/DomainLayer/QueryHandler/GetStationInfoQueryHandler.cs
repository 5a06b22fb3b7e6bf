/*
 * Answers the station-info query with a new StationInfo from its parameterless constructor on
 * every call, ignoring the query.
 */
using ManagerUI.Common.Query;
using CommandPattern;
using System.Net.NetworkInformation;
using DataContracts;
using DataImpl;


namespace ManagerUI.DomainLayer.QueryHandler
{
    public class GetStationInfoQueryHandler : IQueryHandler<GetStationInfoQuery, IStationInfo>
    {
         public IStationInfo Handle(GetStationInfoQuery query)
        {
            return new StationInfo();
        }
    }
}
