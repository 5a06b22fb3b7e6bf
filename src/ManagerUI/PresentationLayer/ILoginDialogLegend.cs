namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Texts for LoginDialog. acceptButton, cancelButton and the label members share their names
    /// with the dialog's controls, which the registrar binds by name.
    /// </summary>
    public interface ILoginDialogLegend
    {
        string HeaderLabel { get; }
        string LoginLabel { get; }
        string PasswordLabel { get; }
        string RestorePasswordLabel { get; }
        string DoneButton { get; }
        string acceptButton { get; }
        string cancelButton { get; }
        string RestorePasswordSuccessMessage { get; }
        string SuccessMessage { get; }
        string FailureMessage { get; }
        /// <summary>
        /// Used as the prefix in "ErrorName: detail" messages.
        /// </summary>
        string ErrorName { get; }
        string Form { get; }
        string Locale { get; }
    }
}
