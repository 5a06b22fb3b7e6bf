/*
 * Copies the items of one list into another, replacing what the target held.
 */
namespace ManagerUI.PresentationLayer
{
    #region Using directives

    using System.Collections;
    using System.Collections.Generic;

    #endregion

    public static class ListExt
    {
        public static IList<T> CopyFrom<T>(this IList<T> to, IList<T> from)
        {
            // A null or empty source leaves the target as it was instead of clearing it, and the
            // target is returned for chaining.
            if (from != null && from.Count > 0)
            {
                to.Clear();
                foreach (T item in from)
                {
                    to.Add(item);
                }
            }
            return to;
        }
    }
}
