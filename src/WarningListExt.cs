/*
 * Turns a list of warnings into one ApplicationException whose message holds one line per distinct
 * warning message, using a generic DistinctBy helper that keeps the first element seen for each
 * key.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Text;
using CommandPattern;
using DataContracts;
using DatatypeExtensions;

public static class WarningListExt
{
    public static IEnumerable<TSource> DistinctBy<TSource, TKey>
    (this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
    {
        var knownKeys = new HashSet<TKey>();
        foreach (var element in source)
        {
            // HashSet.Add returns false for a key already seen, so only the first element per key
            // is yielded, lazily and in source order.
            if (knownKeys.Add(keySelector(element)))
                yield return element;
        }
    }
    public static ApplicationException ToNewJoinedException(this IList<Warning> warnings)
    {
        var sb = new StringBuilder();
        var w = warnings.DistinctBy(x => x.Message);
        foreach (var warning in w)
        {
            if (warning.ExceptionType == null)
            {
                sb.AppendFormat("Warning: {0}\n", warning.Message);
            }
            else
            {
                sb.AppendFormat("{0}: {1}\n", warning.ExceptionType.ToString(), warning.Message);
            }
        }
        return new ApplicationException($"One or more problems has occured: {sb.ToString()}");
    }
}
