/*
 * Russian counterpart of MainFormLegend_EN. The constructor sets all 22 text properties of
 * MainFormLegend, with Locale set to "RU", and Create returns the Clone result of a fresh
 * MainFormLegend and this instance, typed as the base class.
 */
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    public class MainFormLegend_RU : MainFormLegend
    {
        public static MainFormLegend Create() { return new MainFormLegend().Clone(new MainFormLegend_RU()); }

        /// <summary>
        /// Each line sets an independent auto-property, so the order does not matter; setting
        /// Locale after the first captions changes nothing.
        /// </summary>
        public MainFormLegend_RU()
        {
            ConsoleButtonShow = "Консоль";
            ConsoleButtonHide = "Убрать консоль";
            RefreshButton = "Обновить";
            Form = "Менеджер лицензий";
            Locale = "RU";
            MenuItem_File = "Файл";
            MenuItem_Tools = "Инструменты";
            Tools_ManageStation = "Мастер регистрации станции";
            Tools_ManageLicences = "Управление программными ключами";
            Tools_ManageService = "Manage Service";
            Tools_RegisterUser = "Регистрация пользователя";
            Tools_InitUser = "Авторизация";
            Tools_Settings = "Настройки";
            MenuItem_Help = "Помощь";
            Help_AppInfo = "О продукте";
            Tools_ActivateAndBurnDongle = "Активация лицензии";
            Tools_UpdateDongle = "Записать ключ";
            Tools_HwDongle = "Аппаратные ключи";
            Tools_HwActivate = "Активация лицензии";
            Tools_HwBurnFile = "Записать файл лицензии";
            Tools_HwSaveFile = "Получить файл лицензии";
            Tools_SendCodeWord = "Отправить кодовое слово";
        }
    }
}
