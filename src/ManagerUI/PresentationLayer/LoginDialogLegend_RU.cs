/*
 * Supplies the Russian text for the login dialog. The constructor fills the captions and messages
 * inherited from LoginDialogLegend, and Create passes a fresh LoginDialogLegend and this filled
 * instance to Clone, then returns the result typed as the base class.
 */
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class LoginDialogLegend_RU : LoginDialogLegend
    {
        /// <summary>
        /// Callers receive a LoginDialogLegend, so the code that uses it does not depend on the _RU
        /// subclass.
        /// </summary>
        public static LoginDialogLegend Create() { return new LoginDialogLegend().Clone(new LoginDialogLegend_RU()); }

        public LoginDialogLegend_RU()
        {
            Locale = "RU";
            Form = "Авторизация пользователя";
            HeaderLabel = "Пожалуйста, авторизуйтесь!";
            LoginLabel = "Логин";
            PasswordLabel = "Пароль";
            RestorePasswordLabel = "Забыли пароль?";
            ErrorName = "Ошибка";
            RestorePasswordSuccessMessage = "Письмо отправлено на указанный адрес";
            SuccessMessage = "Авторизация прошла успешно";
            FailureMessage = "Операция не выполнена";
            cancelButton = "Отмена";
            acceptButton = "Авторизация";
            DoneButton = "Завершить";
        }
    }
}
