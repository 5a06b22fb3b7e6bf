/*
 * Holds the filter rows as a BindingList, so bound controls see adds, inserts and removals, and
 * keeps each range as two rows next to each other, start then end.
 */
namespace ManagerUI.PresentationLayer
{
    using ManagerUI.Common.DataModel;
    using System.Linq;
    using System.Net;
    using System.ComponentModel;

    public class FilterViewModelCollection : BindingList<FilterViewModel>
    {
        public void Add(IPAddress from, IPAddress to)
        {
            FilterViewModel first = new FilterViewModel(Filter.RangeType.Range);
            first.Address = from;
            Add(first);

            var second = new FilterViewModel(first);
            second.Address = to;
            Add(second);
        }

        public void Add(IPAddress address)
        {
            Add(new FilterViewModel(Filter.RangeType.Single) { Address = address });
        }

        /// <summary>
        /// An index outside the list is ignored silently; otherwise the row becomes a range start
        /// and a copy of it is inserted below as its end row.
        /// </summary>
        public void ChangeToRange(int index)
        {
            try
            {
                FilterViewModel elem = this[index];
                elem.Range = Filter.RangeType.Range;
                Insert(index + 1, new FilterViewModel(elem));
            }
            catch
            {

            }
        }

        /// <summary>
        /// Removing the next row drops the range's end row; if index is the last row, the switch to
        /// Single is already made when the removal fails.
        /// </summary>
        public void ChangeToSingle(int index)
        {
            try
            {
                this[index].Range = Filter.RangeType.Single;
                this.RemoveAt(index + 1);
            }
            catch
            {

            }
        }
    }
}
