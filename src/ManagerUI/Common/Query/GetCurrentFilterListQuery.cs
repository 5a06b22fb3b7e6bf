/*
 * Licence-manager query for the current filter list of one dongle, given by its long id.
 */
namespace ManagerUI.Common.Query
{
    using System.Collections.Generic;
    using DataModel;

    public class GetCurrentFilterListQuery : LicenceManagerQuery<IList<FilterModelBase>>
    {
        public long DongleId { get; set; }
    }
}
