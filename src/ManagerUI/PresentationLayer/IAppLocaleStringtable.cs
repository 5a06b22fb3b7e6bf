namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// One table per locale; dialog handlers pick a table by the current locale and then read one
    /// member of it.
    /// </summary>
    public interface IAppLocaleStringtable
    {
        AppLocale Locale { get; }
        IMainFormLegend MainForm { get; }
        IMainViewControlLegend MainViewControl { get; }
        IRegisterUserControlLegend RegisterUserControl { get; }
        /// <summary>
        /// The property name and its legend type name differ here, as with ElevatedRightsDialog
        /// below.
        /// </summary>
        IManageLicencesFrameLegend ManageLicencesControl { get; }
        IRegisterStationWizardLegend RegisterStationWizard { get; }
        ILoginDialogLegend LoginDialog { get; }
        IMenuDialogLegend MenuDialog { get; }
        ICreateKeyDialogLegend CreateKeyDialog { get; }
        IAddLicenceDialogLegend AddLicenceDialog { get; }
        IApplicationInfoLegend AppInfo { get; }
        /// <summary>
        /// Typed as the elevated-rights control legend, although the property is named as a dialog.
        /// </summary>
        IElevatedRightsControlLegend ElevatedRightsDialog { get; }
        IFiltersDialogLegend FiltersDialog { get; }
        IResetPasswordDialogLegend ResetPasswordDialog { get; }
        IBurnDongleDialogLegend BurnDongleDialog { get; }
        IUpdateDongleDialogLegend UpdateDongleDialog { get; }
        IHwActivateDialogLegend HwActivateDialog { get; }
        IHwBurnFileDialogLegend HwBurnFileDialog { get; }
        IHwSaveFileDialogLegend HwSaveFileDialog { get; }
        IHwSelectKeyDialogLegend HwSelectKeyDialog { get; }
        ISendCodewordDialogLegend SendCodewordDialog { get; }
        IRenewSubscriptionDialogLegend RenewSubscriptionDialog { get; }
    }
}
