using System;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Read-only menu captions. IMainFormLegend declares the same names with setters, so a new menu
    /// item appears in both interfaces.
    /// </summary>
    public interface IMenuStripLegend
    {
        String Locale { get; }
        String MenuItem_File { get; }
        String MenuItem_Tools { get; }
        String Tools_ManageStation { get; }
        String Tools_ManageLicences { get; }
        String Tools_ManageService { get; }
        String Tools_RegisterUser { get; }
        String Tools_InitUser { get; }
        String Tools_Settings { get; }
        String MenuItem_Help { get; }
        string Tools_ActivateAndBurnDongle { get; }
        string Tools_UpdateDongle { get; }
        string Tools_HwDongle { get; }
        string Tools_HwActivate { get; }
        string Tools_HwBurnFile { get; }
        string Tools_HwSaveFile { get; }
        string Tools_SendCodeWord { get; }
        String Help_AppInfo { get; }
    }
}
