/*
 * Editable filter entry with an action, a range kind and an address, plus an Id that tells entries
 * apart.
 */
using System;
using System.Net;

namespace ManagerUI.Common.DataModel
{
    public class FilterViewModel
    {
        public int Id { get; protected set; }
        public Filter.ActionType Action { get; set; }
        public Filter.RangeType Range { get; set; }
        public IPAddress Address { get; set; }

        public FilterViewModel(Filter.RangeType t = Filter.RangeType.Single)
        {
            Range = t;
            // The Id is the hash code of a new GUID, so each new entry gets an arbitrary Id.
            Id = Guid.NewGuid().GetHashCode();
        }

        public FilterViewModel(FilterViewModel other)
        {
            // Taking other's Id makes the copy the same entry by identity.
            Id = other.Id;
            Range = other.Range;
            Address = other.Address;
        }
    }
}
