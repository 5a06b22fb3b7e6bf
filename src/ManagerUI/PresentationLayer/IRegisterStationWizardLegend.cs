using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// StationName is the only settable member. The two tabs and the updater get their own nested
    /// legends.
    /// </summary>
    public interface IRegisterStationWizardLegend
    {
        string Form { get; }
        string Locale { get; }
        string Header { get; }
        string StationName { get; set; }
        string cancelButton { get; }
        string acceptButton { get; }
        string doneButton { get; }
        IRegisterStationAliasTabLegend AliasTabLegend { get; }
        IRegisterStationResultTabLegend ResultTabLegend { get; }
        IApplicationUpdaterLegend ApplicationUpdater { get; }
    }
}
