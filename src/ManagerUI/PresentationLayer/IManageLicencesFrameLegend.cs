namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Texts for the licence management frame, on top of IFormLegend. The two nested dialog legends
    /// have setters and can be assigned after construction.
    /// </summary>
    public interface IManageLicencesFrameLegend : IFormLegend
    {
        string Locale { get; }
        string DongleProductColumn { get; }
        string UserNumberColumn { get; }
        string StationColumn { get; }
        string BindCounterColumn { get; }
        string ExpiresColumn { get; }
        string AddDongleButton { get; }
        string AddLicenceButton { get; }
        string BindButton { get; }
        string UnbindButton { get; }
        string RefreshButton { get; }
        string ErrorLabel { get; }
        IAddLicenceDialogLegend AddLicenceDialogLegend { get; set; }
        ICreateKeyDialogLegend CreateKeyDialogLegend { get; set; }
    }
}
