/*
 * Observable list of filters that also records, as a uint, which dongle they belong to.
 */
using System.Collections.ObjectModel;

namespace ManagerUI.Common.DataModel
{
    public class FilterCollection : ObservableCollection<FilterModelBase>
    {
        public uint DongleId { get; set; }
    }
}
