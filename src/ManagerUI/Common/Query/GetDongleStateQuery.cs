/*
 * Parameterless licence-manager query for the list of dongle models, with a ForceUpdate flag for
 * the handler.
 */
using System.Collections.Generic;
using DataContracts;
using ManagerUI.Common.DataModel;

namespace ManagerUI.Common.Query
{
    public class GetDongleStateQuery : LicenceManagerQuery<IList<IDongleModel>>, IParameterless
    {
        public bool ForceUpdate { get; set; }
    }
}
