namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Base of IAddLicenceDialogLegend, so a member added here must be supplied by add-licence
    /// legends too.
    /// </summary>
    public interface ICreateKeyDialogLegend
    {
        string Form { get; }
        string Locale { get; }
        string HeaderLabel { get; }
        string HeaderSuccess { get; }
        string ProductCodeLabel { get; }
        string UserIdLabel { get; }
        string StationIdLabel { get; }
        string acceptButton { get; }
        string cancelButton { get; }
        string Done { get; }
        string ErrorName { get; }
        string SuccessMessage { get; }
    }
}
