/*
 * English texts for the reset-password dialog, all set in the constructor.
 */
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class ResetPasswordDialogLegend_EN : ResetPasswordDialogLegend
    {
        /// <summary>
        /// Returns the result of Clone on a fresh base legend, with an English instance as the
        /// argument, typed as the base legend.
        /// </summary>
        public static ResetPasswordDialogLegend Create()
        {
            return new ResetPasswordDialogLegend().Clone(new ResetPasswordDialogLegend_EN());
        }
        public ResetPasswordDialogLegend_EN()
        {
            CodewordBox = new TextBoxLegend
            {
                Label = "Codeword",
                Description = "Codeword received during the registration"
            };
            
            EmailBox = new TextBoxLegend
            {
                Label = "E-Mail",
                Description = "E-mail of a person or company"
            };

            // The description only states the password rule; nothing here enforces it.
            PasswordBox = new TextBoxLegend
            {
                Label = "Password",
                Description = "Longer than 8 characters, alphanumeric"
            };

            RepeatPasswordBox = new TextBoxLegend
            {
                Label = "Repeat",
                Description = "Please, repeat the password"
            };

            // HeaderText is not set and stays null, while FooterText is an empty string.
            FooterText = "";
            MessageSent = "Password was successfully changed";
            Locale = "EN";
            Form = "Reset password";
            cancelButton = "Cancel";
            acceptButton = "Reset";
            Done = "Done";
        }
    }
}
