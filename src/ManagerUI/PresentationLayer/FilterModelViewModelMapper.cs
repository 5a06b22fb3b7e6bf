/*
 * Converts between filter models and the grid rows that show them. A single filter maps to one
 * row. A range maps to two rows in a row: the first holds From, and the second is built from the
 * first and holds To. The list overloads walk whole collections using this pairing.
 */
namespace ManagerUI.PresentationLayer
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ManagerUI.Common.DataModel;

    #endregion

    public static class FilterModelViewModelMapper
    {
        public static FilterModelBase ToModel(Filter.ActionType action, FilterViewModel view)
        {
            return new SingleFilterModel
            {
                Action = action,
                Address = view.Address
            };
        }

        public static FilterModelBase ToModel(Filter.ActionType action, FilterViewModel from, FilterViewModel to)
        {
            return new RangeFilterModel
            {
                Action = action,
                From = from.Address,
                To = to.Address
            };
        }

        public static IList<FilterModelBase> ToModel(Filter.ActionType action, IList<FilterViewModel> viewList)
        {
            var outp = new List<FilterModelBase>();
            // A row marked Range is paired with the row after it as its end, and i also skips that
            // row, so a Range row must be followed by its end row. Rows Single A, Range B, Range
            // C, Single D give Single(A), Range(B to C), Single(D).
            for (var i = 0; i < viewList.Count; ++i)
            {
                if (viewList[i].Range == Filter.RangeType.Range)
                {
                    outp.Add(ToModel(action, viewList[i], viewList[i + 1]));
                    ++i;
                }
                else
                {
                    outp.Add(ToModel(action, viewList[i]));
                }
            }
            return outp;
        }

        public static IEnumerable<FilterViewModel> ToView(FilterModelBase model)
        {
            var outp = new List<FilterViewModel>();
            // Any model that is not a SingleFilterModel is treated as a range here.
            if (model is SingleFilterModel)
            {
                outp.Add(new FilterViewModel(Filter.RangeType.Single)
                {
                    Address = (model as SingleFilterModel).Address
                });
            }
            else
            {
                var from = new FilterViewModel(Filter.RangeType.Range)
                {
                    Address = (model as RangeFilterModel).From,
                };

                var to = new FilterViewModel(from)
                {
                    Address = (model as RangeFilterModel).To
                };

                outp.Add(from);
                outp.Add(to);
            }
            return outp;
        }

        public static FilterViewModelCollection ToView(IList<FilterModelBase> modelList)
        {
            var outp = new FilterViewModelCollection();
            foreach (var m in modelList)
            {
                if (m is SingleFilterModel)
                {
                    outp.Add((m as SingleFilterModel).Address);
                }
                else if (m is RangeFilterModel)
                {
                    outp.Add((m as RangeFilterModel).From, (m as RangeFilterModel).To);
                }
                else
                {
                    // Only single and range models can be shown, and any other model type is
                    // rejected.
                    throw new ArgumentException();
                }
            }
            return outp;
        }
    }
}
