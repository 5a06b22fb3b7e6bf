namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Result tab texts. The footer has three variants: default, on success and on failure.
    /// </summary>
    public interface IRegisterStationResultTabLegend
    {
        string FooterDefaultLabel { get; }
        string FooterOnSuccessLabel { get; }
        string FooterOnFailureLabel { get; }
        string CommentLabel { get; }
        string Done { get; }
        string Failure { get; }
        string StationRegistered { get; }
        string PluginCreated { get; }
        string PluginRegistered { get; }
    }
}
