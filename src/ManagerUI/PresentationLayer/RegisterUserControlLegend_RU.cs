/*
 * Supplies Russian strings for the user registration control by setting every inherited property
 * in the constructor, and offers Create to return them through the Clone helper from
 * ManagerUI.Common. The boxes are assigned in a different order from the English legend, which has
 * no effect.
 */
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class RegisterUserControlLegend_RU : RegisterUserControlLegend
    {
        /// <summary>
        /// Passes a new Russian instance to Clone on an empty base instance and returns the result.
        /// </summary>
        public static RegisterUserControlLegend Create()
        {
            return (new RegisterUserControlLegend()).Clone(new RegisterUserControlLegend_RU());
        }

        public RegisterUserControlLegend_RU()
        {
			HeaderText = "Регистрация пользователя";

			ProductCodeBox = new TextBoxLegend
			{
				Label = "Код активации",
				Description = "Код активации программного продукта"
			};

			// As in the English legend, the password length rule is description text only.
			PasswordBox = new TextBoxLegend 
            {
				Label = "Пароль",
                Description = "Цифробуквенный, длиннее 8 символов" 
            };

			RepeatPasswordBox = new TextBoxLegend 
            {
				Label = "Повторите пароль",
                Description = "Введите пароль еще раз" 
            };

			EmailBox = new TextBoxLegend 
			{
				Label = "E-mail",
				Description = "E-mail организации или пользователя" 
            };

			// Three literals are joined; the spaces at the start and end of the middle piece keep
			// the words apart.
			FooterText = "После отправки регистрационных данных на указанный вами адрес" +
                " электронной почты придет письмо-подтверждение регистрации, содержащее " +
                "логин и пароль";
            MessageSent = "Подтверждение регистрации отправлено на указанный адрес";
			Locale = "RU";
			Form = "Регистрация пользователя";
			cancelButton = "Отмена";
			acceptButton = "Регистрация";
            Done = "Завершить";
		}
    }
}
