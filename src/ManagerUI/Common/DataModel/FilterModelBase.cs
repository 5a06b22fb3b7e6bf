using System;
using System.Net;
using ManagerUI.Common.DataModel;

namespace ManagerUI
{
    /// <summary>
    /// What an address filter of a key does and whether it names one address or a range.
    /// </summary>
    public static class Filter
    {
        public enum ActionType
        {
            Allow,
            Deny
        }

        public enum RangeType
        {
            Single,
            Range
        }
    }

    /// <summary>
    /// An address filter of a key, sent to the licence manager as a command line.
    /// </summary>
    public abstract class FilterModelBase
    {
        public int Id { get; protected set; }
        public Filter.ActionType Action { get; set; }
        public Filter.RangeType Range { get; protected set; }

        protected FilterModelBase()
        {
            Id = Guid.NewGuid().GetHashCode();
        }

        public abstract bool Contains(FilterModelBase other);

        public abstract string ToCommand(uint dongleId);
    }

    public class SingleFilterModel : FilterModelBase
    {
        public IPAddress Address { get; set; }

        public SingleFilterModel()
        {
            Range = Filter.RangeType.Single;
        }

        public override bool Contains(FilterModelBase other)
        {
            var single = other as SingleFilterModel;
            return single != null && single.Id != Id && Address.Compare(single.Address) == 0;
        }

        public override string ToCommand(uint dongleId)
        {
            return string.Format("/{0} {1} {2}", Action == Filter.ActionType.Allow ? "allow" : "deny", dongleId, Address);
        }
    }
}
