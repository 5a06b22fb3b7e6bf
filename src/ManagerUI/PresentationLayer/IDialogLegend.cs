namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// The dialog legends shown repeat these members instead of extending this interface.
    /// </summary>
    public interface IDialogLegend
    {
        string Locale { get; }
        string Form { get; }
        string acceptButton { get; }
        string cancelButton { get; }
    }
}
