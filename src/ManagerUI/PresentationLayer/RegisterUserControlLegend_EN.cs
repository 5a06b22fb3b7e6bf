/*
 * Supplies English strings for the user registration control by setting every inherited property
 * in the constructor, and offers Create to return them through the Clone helper from
 * ManagerUI.Common. The assignments are independent, so their order does not matter.
 */
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class RegisterUserControlLegend_EN : RegisterUserControlLegend
    {
        /// <summary>
        /// Passes a new English instance to Clone on an empty base instance and returns the result.
        /// </summary>
        public static RegisterUserControlLegend Create()
        {
            return (new RegisterUserControlLegend()).Clone(new RegisterUserControlLegend_EN());
        }
        public RegisterUserControlLegend_EN()
        {
			HeaderText = "Register new user";

			ProductCodeBox = new TextBoxLegend
			{
				Label = "Product Code",
				Description = "Software key activation code"
			};

			EmailBox = new TextBoxLegend 
            {
				Label = "E-Mail",
                Description = "E-mail of a person or company" 
            };

			// The password rule is only display text here; nothing in this class checks it.
			PasswordBox = new TextBoxLegend 
            {
				Label = "Password",
                Description = "Longer than 8 characters, alphanumeric" 
            };

			RepeatPasswordBox = new TextBoxLegend 
            {
				Label = "Repeat password",
                Description = "Please, repeat the password" 
            };

			// Two literals are joined; the first ends with a space so the words stay apart.
			FooterText = "Right after the registration we'll send you " +
                "an email to the provided address with login confirmation and a codeword";
            MessageSent = "New message was sent to the specified email";

			// Locale, form title and button texts are set last, which is only a matter of layout.
			Locale = "EN";
			Form = "Register new user";
			cancelButton = "Cancel";
			acceptButton = "Register";
            Done = "Finish";
        }
    }
}
