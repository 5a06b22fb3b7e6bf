/*
 * Parameterless licence-manager query for station info, marked ICaching.
 */
using DataContracts;
using ManagerUI.Common.DataModel;

namespace ManagerUI.Common.Query
{
    public class GetStationInfoQuery : LicenceManagerQuery<IStationInfo>, ICaching, IParameterless
    {
    }
}
