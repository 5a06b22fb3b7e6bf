using System;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Texts for the main form. The menu members use the same names as IMenuStripLegend, but every
    /// member here also has a setter, including Form and Locale.
    /// </summary>
    public interface IMainFormLegend
    {
        String Form { get; set; }
        String Locale { get; set; }
        string ConsoleButtonShow { get; set; }
        string ConsoleButtonHide { get; set; }
        string RefreshButton { get; set; }
        string MenuItem_File { get; set; }
        string MenuItem_Tools { get; set; }
        string MenuItem_Help { get; set; }
        string Tools_ManageStation { get; set; }
        string Tools_ManageLicences { get; set; }
        string Tools_ManageService { get; set; }
        string Tools_RegisterUser { get; set; }
        string Tools_InitUser { get; set; }
        string Tools_Settings { get; set; }
        string Help_AppInfo { get; set; }
        string Tools_ActivateAndBurnDongle { get; set; }
        string Tools_UpdateDongle { get; set; }
        string Tools_HwDongle { get; set; }
        string Tools_HwActivate { get; set; }
        string Tools_HwBurnFile { get; set; }
        string Tools_HwSaveFile { get; set; }
        string Tools_SendCodeWord { get; set; }
    }
}
