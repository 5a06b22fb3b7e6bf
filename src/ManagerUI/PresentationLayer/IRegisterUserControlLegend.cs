namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Same shape as IResetPasswordDialogLegend, with ProductCodeBox where that interface has
    /// CodewordBox.
    /// </summary>
    public interface IRegisterUserControlLegend
    {
        string Form { get; set; }
        string Locale { get; set; }
        TextBoxLegend ProductCodeBox { get; set; }
        TextBoxLegend PasswordBox { get; set; }
        TextBoxLegend RepeatPasswordBox { get; set; }
        TextBoxLegend EmailBox { get; set; }
        string HeaderText { get; set; }
        string FooterText { get; set; }
        string MessageSent { get; set; }
        string acceptButton { get; set; }
        string cancelButton { get; set; }
        string Done { get; set; }
    }
}
