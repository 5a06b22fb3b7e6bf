namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Labels for the alias tab of the register-station wizard.
    /// </summary>
    public interface IRegisterStationAliasTabLegend
    {
        string FooterLabel { get; }
        string CommentLabel { get; }
        string AliasLabel { get; }
        string CheckBoxLabel { get; }
    }
}
