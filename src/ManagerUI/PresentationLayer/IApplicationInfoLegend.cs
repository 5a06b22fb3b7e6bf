using System.Collections.Generic;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public interface IApplicationInfoLegend
    {
        string Form { get; }
        string Locale { get; }
        string AppInfoValue { get; }
        string AppStatusLabel { get; }
        string OwnerLabel { get; }
        string CompanyLabel { get; }
        string ContactEmail { get; }
        string CopyrightValue { get; }
        string WebpageValue { get; }
        /// <summary>
        /// Keyed by LicenceManagerStatus; each status to be shown needs an entry.
        /// </summary>
        IDictionary<LicenceManagerStatus, string> StatusMessages { get; }
    }
}
