using System.Collections.Generic;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Members are prefixed with the tab they belong to, such as GeneralTab_ or TimespanTab_.
    /// </summary>
    public interface IKeyInfoLegend
    {
        string Form { get; }
        string Locale { get; }
        string GeneralTab { get; }
        string GeneralTab_TypeLabel { get; }
        string GeneralTab_TypeValue { get; }
        string GeneralTab_StatusLabel { get; }
        string GeneralTab_StatusValue { get; }
        string GeneralTab_StatusActive { get; }
        string GeneralTab_StatusInactive { get; }
        string GeneralTab_Id { get; }
        string GeneralTab_State { get; }
        string ProductsTab { get; }
        string ProductsTab_Name { get; }
        string ProductsTab_UserNumber { get; }
        string TimespanTab { get; }
        string TimespanTab_CreatedLabel { get; }
        string TimespanTab_ExpiresLabel { get; }
        string TimespanTab_LifetimeLabel { get; }
        string TimespanTab_UpdateLabel { get; }
        string TimespanTab_TimeLeftLabel { get; }
        /// <summary>
        /// The only member with a setter; messages are keyed by LicenceMessage, so each message to
        /// be shown needs an entry.
        /// </summary>
        IDictionary<LicenceMessage, string> LicenceMessages { get; set; }
    }
}
