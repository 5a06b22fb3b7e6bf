/*
 * IP range filter with inclusive From and To ends. It tests whether addresses or other filters
 * fall inside it, widens itself over overlapping ranges, and renders itself as an allow or deny
 * command for a dongle. Every test reduces to Contains(IPAddress), which orders addresses
 * numerically through IpExtensions.Compare.
 */
using System;
using System.Net;
using System.Text;

namespace ManagerUI.Common.DataModel
{
    public class RangeFilterModel : FilterModelBase
    {
        public IPAddress From { get; set; }
        public IPAddress To { get; set; }

        public RangeFilterModel()
        {
            Range = Filter.RangeType.Range;
        }

        public override bool Contains(FilterModelBase other)
        {
            // A filter never contains itself, judged by Id. Filter kinds other than single and
            // range are never contained.
            if (other.Id == Id) return false;
            
            if (other is SingleFilterModel)
            {
                return Contains(((SingleFilterModel)other).Address);
            }

            if (other is RangeFilterModel)
            {
                var v = (RangeFilterModel)other;

                // A range counts as inside only when both of its ends are.
                var x = Contains(v.From);
                var y = Contains(v.To);

                return x && y;
            }

            return false;
        }

        /// <summary>
        /// Widens this range by each end of an intersecting range that sticks out of it.
        /// </summary>
        public void MergeWith(RangeFilterModel value)
        {
            if (!Intersects(value)) return;
            
            if (!Contains(value.From))
            {
                From = value.From;
            }
            if (!Contains(value.To))
            {
                To = value.To;
            }
        }

        public bool Intersects(RangeFilterModel value)
        {
            // The same Id means the same filter, so a range neither intersects nor merges with
            // itself.
            if (value.Id == Id) return false;

            var x = Contains(value.From);
            var y = Contains(value.To);

            // Either end of the other range inside this one, or the other range enclosing it.
            return x || y || value.Contains(this);
        }

        public bool Contains(RangeFilterModel value)
        {
            // Unlike the FilterModelBase overload, this one has no Id check, so a range contains
            // itself.
            var x = Contains(value.From);
            var y = Contains(value.To);

            return x && y;
        }

        public bool Contains(IPAddress address)
        {
            var left = From.Compare(address);
            var right = To.Compare(address);

            return left <= 0 && right >= 0;
        }

        public override string ToCommand(uint dongleId)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("/{0} {1} ", 
                            Action == Filter.ActionType.Allow ? "allow" : "deny", 
                            dongleId);

            sb.AppendFormat("{0}-{1}", From, To);
            return sb.ToString(); // "/allow|deny DongleId From-To"
        }
    }
}
