/*
 * Base for licence-manager queries: reference-type results, a QueryLine string and a ForceRecheck
 * flag, on top of the per-request GUID Id. The non-generic form fixes the result to string.
 */
using CommandPattern;
using ManagerUI.Common.Command;

namespace ManagerUI.Common.Query
{
    public abstract class LicenceManagerQuery<TResult> : LicenceManagerRequest<TResult>, IQuery<TResult>
        where TResult : class
    {
        public string QueryLine { get; set; }

        public bool ForceRecheck { get; set; }
    }

    public class LicenceManagerQuery : LicenceManagerQuery<string>
    {
    }
}
