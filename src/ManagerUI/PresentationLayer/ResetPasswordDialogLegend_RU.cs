/*
 * Russian texts for the reset-password dialog, with the same members as the English legend, all
 * set in the constructor.
 */
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class ResetPasswordDialogLegend_RU : ResetPasswordDialogLegend
    {
        /// <summary>
        /// Same Clone-based factory as the English legend, built from a Russian instance.
        /// </summary>
        public static ResetPasswordDialogLegend Create()
        {
            return new ResetPasswordDialogLegend().Clone(new ResetPasswordDialogLegend_RU());
        }
        public ResetPasswordDialogLegend_RU()
        {
            CodewordBox = new TextBoxLegend
            {
                Label = "Код слово",
                Description = "Кодовое слово, полученное при регистрации"
            };

            // Description text only; no check of password length or characters happens here.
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

            // HeaderText stays null here, as in the English legend, and Locale is "RU".
            FooterText = "";
            MessageSent = "Пароль успешно изменен";
            Locale = "RU";
            Form = "Изменить пароль";
            cancelButton = "Отмена";
            acceptButton = "Изменить";
            Done = "Готово";
        }
    }
}
