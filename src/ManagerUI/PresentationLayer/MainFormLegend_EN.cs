/*
 * Fills MainFormLegend with English captions for the main window and its menus. Create passes a
 * fresh MainFormLegend and a constructed MainFormLegend_EN to Clone and hands back the result
 * typed as the base class.
 */
using System;

using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class MainFormLegend_EN : MainFormLegend
    {
        /// <summary>
        /// Returning the base type keeps callers independent of which locale subclass produced the
        /// text.
        /// </summary>
        public static MainFormLegend Create() { return new MainFormLegend().Clone(new MainFormLegend_EN()); }

        public MainFormLegend_EN()
        {
            #region Main Window Controls
            // All 22 text properties of MainFormLegend are assigned in this block, so none is left
            // null for this locale.
            Locale = "EN";
            ConsoleButtonShow = "Show Console";
            ConsoleButtonHide = "Hide Console";
            RefreshButton = "Refresh";
            Form = "Licence Management Tool";
            MenuItem_File = "File";
            MenuItem_Tools = "Tools";
            Tools_ManageStation = "Manage Station";
            Tools_ManageLicences = "Manage Licences";
            Tools_ManageService = "Manage Service";
            Tools_RegisterUser = "Register User";
            Tools_InitUser = "Set User Credentials";
            Tools_Settings = "Settings";
            Tools_ActivateAndBurnDongle = "Activate lincence";
            Tools_UpdateDongle = "Update dongle";
            Tools_HwDongle = "Hardware dongles";
            Tools_HwActivate = "Activate Licence";
            Tools_HwBurnFile = "Burn licence file";
            Tools_HwSaveFile = "Save licence file";
            Tools_SendCodeWord = "Send codeword";

            MenuItem_Help = "Help";
            Help_AppInfo = "About...";
            #endregion
        }
    }
}
