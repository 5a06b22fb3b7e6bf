namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Texts for the menu dialog: licencing manager and web interface fields. acceptButton and
    /// cancelButton keep their lowercase names.
    /// </summary>
    public interface IMenuDialogLegend
    {
        string Form { get; }
        string Locale { get; }
        string ApplicationLabel { get; }
        string LocaleLabel { get; }
        string LicencingManagerLabel { get; }
        string LicencingManagerPortLabel { get; }
        string LicencingManagerPathLabel { get; }
        string WebInterfaceLabel { get; }
        string WebInterfacePortLabel { get; }
        string WebInterfaceRefreshLabel { get; }
        string ManageServiceLabel { get; }
        string WebServiceButtonStart { get; }
        string WebServiceButtonStop { get; }
        string acceptButton { get; }
        string cancelButton { get; }
    }
}
