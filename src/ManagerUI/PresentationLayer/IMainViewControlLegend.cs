using System;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Column and status texts for the main view. It inherits the context menu texts, and only
    /// Error is settable.
    /// </summary>
    public interface IMainViewControlLegend : IMainViewFrameContextMenuLegend
    {
        String Locale { get; }
        string ClickToExpand { get; }
        string UnknownProduct { get; }
        string DongleProductColumn { get; }
        string ExpiresColumn { get; }
        string CounterColumn { get; }
        string ConnectedColumn { get; }
        string Error { get; set; }
    }
}
