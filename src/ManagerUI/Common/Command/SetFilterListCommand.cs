/*
 * Dongle command carrying the full list of filters to set for its DongleId.
 */
using System.Collections.Generic;
using ManagerUI.Common.DataModel;

namespace ManagerUI.Common.Command
{
    public class SetFilterListCommand : DongleManagementCommand
    {
        public IList<FilterModelBase> FilterList { get; set; }
    }
}
