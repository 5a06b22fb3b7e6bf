/*
 * Puts a list of filter models in order in place, changing the IList that each method extends.
 * Ranges with their bounds in descending order get their ends swapped. Entries that another entry
 * contains are dropped, and ranges that overlap are merged. FixErroneous and RemoveIntersecting
 * rebuild the list with ranges first and singles after, so entries of any other filter type are
 * dropped.
 */
namespace ManagerUI.PresentationLayer
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using ManagerUI.Common.DataModel;

    #endregion

    public static class FilterListExt
    {
        public static void FixErroneous(this IList<FilterModelBase> list)
        {
            // Check for erroneously defined ranges
            var ranges = list.Where(x => x is RangeFilterModel).Cast<RangeFilterModel>().ToList();
            // When From compares greater than To, the two bounds are swapped on the same object,
            // so the range stays in the list with its bounds corrected.
            for (int i = ranges.Count - 1; i >= 0; --i)
            {
                var from = ranges[i].From;
                var to = ranges[i].To;
                if (from.Compare(to) > 0)
                {
                    ranges[i].From = to;
                    ranges[i].To = from;
                }
            }

            // Add singles
            var res = new List<FilterModelBase>();
            res.AddRange(ranges);
            res.AddRange(list.Where(x => x is SingleFilterModel).ToList());
            // The singles were already copied into res, so clearing the list loses nothing; after
            // the refill, ranges come before singles.
            list.Clear();
            foreach (var item in res)
            {
                list.Add(item);
            }
        }

        public static void RemoveRedundant(this IList<FilterModelBase> list)
        {
            // Walking from the end means RemoveAt only shifts entries that were already checked,
            // so no entry is skipped.
            for (int pos = list.Count - 1; pos >= 0; --pos)
            {
                if (list.Where(x => x.Contains(list[pos])).ToList().Count > 0)
                {
                    list.RemoveAt(pos);
                }
            }
        }

        public static void RemoveIntersecting(this IList<FilterModelBase> list)
        {
            // First fill a range only list
            var range_list = list.Where(x => x is RangeFilterModel).Cast<RangeFilterModel>().ToList();

            // Each range, taken from the end, is merged into the first range that intersects it
            // and then removed, so the ranges that remain hold the combined bounds.
            for (int pos = range_list.Count - 1; pos >= 0; --pos)
            {
                var rangefilt = range_list.Where(x => x.Intersects(range_list[pos])).FirstOrDefault();
                if (rangefilt != null)
                {
                    rangefilt.MergeWith(range_list[pos]);
                    range_list.RemoveAt(pos);
                }
            }

            // Now rebuilt the list
            var tmp = new List<FilterModelBase>();
            tmp.AddRange(range_list);
            tmp.AddRange(list.Where(x => x is SingleFilterModel).ToList());
            list.Clear();
            foreach (var item in tmp)
            {
                list.Add(item);
            }
        }
    }
}
