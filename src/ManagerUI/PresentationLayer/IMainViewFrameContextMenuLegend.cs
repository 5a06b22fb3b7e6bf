using System.Collections.Generic;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Context menu captions, with nested legends for the key info and filters dialogs.
    /// LicenceMessages holds one text per LicenceMessage key.
    /// </summary>
    public interface IMainViewFrameContextMenuLegend
    {
        string Menu_Unload { get; }
        string Menu_Load { get; }
        string Menu_Extend { get; }
        string Menu_Remove { get; set; }
        string Menu_Info { get; set; }
        string Menu_Filters { get; set; }
        IDictionary<LicenceMessage, string> LicenceMessages { get; set; }
        IKeyInfoLegend KeyInfo { get; set; }
        IFiltersDialogLegend FiltersDialog { get; set; }
    }
}
