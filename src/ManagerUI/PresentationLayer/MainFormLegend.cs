/*
 * Defines the localizable text for the main window and its menu in two shapes. MainFormLegend is a
 * data contract whose string properties all carry DataMember and have public setters, so locale
 * subclasses fill them in their constructors and a DataContractSerializer can write and read them.
 * MenuStripLegend_EN and MenuStripLegend_RU instead implement IMenuStripLegend directly. They use
 * private setters assigned in the constructor, a Locale fixed by its getter, and a Help_AppInfo
 * returned from a literal, so their texts can't be changed once an instance is built.
 */
using System;

using System.Runtime.Serialization;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Only members marked DataMember take part in data-contract serialization, so a new caption
    /// added without the attribute would be dropped when the legend is serialized.
    /// </summary>
    [DataContract]
    public class MainFormLegend : IMainFormLegend
    {
        /// <summary>
        /// Form holds the window caption that subclasses assign, for example "Licence Management
        /// Tool" in MainFormLegend_EN.
        /// </summary>
        [DataMember]
        public String Form { get; set; }

        /// <summary>
        /// Locale holds a short code, "EN" or "RU" in the subclasses. Nothing here checks the
        /// value.
        /// </summary>
        [DataMember]
        public String Locale { get; set; }
        #region Declarations
        /// <summary>
        /// Every setter here is public, so any holder of the legend can overwrite a caption after
        /// Create returns. Nothing checks that a locale sets every property, and one left
        /// unassigned stays null.
        /// </summary>
        [DataMember]
        public string ConsoleButtonShow { get; set; }
        [DataMember]
        public string ConsoleButtonHide { get; set; }
        [DataMember]
        public string RefreshButton { get; set; }
        [DataMember]
        public string MenuItem_File { get; set; }
        [DataMember]
        public string MenuItem_Tools { get; set; }
        [DataMember]
        public string MenuItem_Help { get; set; }
        [DataMember]
        public string Tools_ManageStation { get; set; }
        [DataMember]
        public string Tools_ManageLicences { get; set; }
        [DataMember]
        public string Tools_ManageService { get; set; }
        [DataMember]
        public string Tools_RegisterUser { get; set; }
        [DataMember]
        public string Tools_InitUser { get; set; }
        [DataMember]
        public string Tools_Settings { get; set; }
        [DataMember]
        public string Help_AppInfo { get; set; }
        [DataMember]
        public string Tools_ActivateAndBurnDongle { get; set; }
        [DataMember]
        public string Tools_UpdateDongle { get; set; }
        [DataMember]
        public string Tools_HwDongle { get; set; }
        [DataMember]
        public string Tools_HwActivate { get; set; }
        [DataMember]
        public string Tools_HwBurnFile { get; set; }
        [DataMember]
        public string Tools_HwSaveFile { get; set; }
        [DataMember]
        public string Tools_SendCodeWord { get; set; }
        #endregion
    }

    /// <summary>
    /// Locale has no backing store and returns "EN" on every read, so it can't be set or serialized
    /// as state of this class.
    /// </summary>
    public class MenuStripLegend_EN : IMenuStripLegend
    {
        public String Locale { get { return "EN"; } }

        /// <summary>
        /// The private setters limit assignment to this class, and the constructor is the only
        /// place that assigns them, so each caption is fixed once the object exists.
        /// </summary>
        public String MenuItem_File { get; private set; }
        public String MenuItem_Tools { get; private set; }

        public String Tools_ManageStation { get; private set; }
        public String Tools_ManageLicences { get; private set; }
        public String Tools_ManageService { get; private set; }
        public String Tools_RegisterUser { get; private set; }
        public String Tools_InitUser { get; private set; }
        public String Tools_Settings { get; private set; }
        public String MenuItem_Help { get; private set; }

        public string Tools_ActivateAndBurnDongle { get; private set; }
        public string Tools_UpdateDongle { get; private set; }
        public string Tools_HwDongle { get; private set; }
        public string Tools_HwActivate { get; private set; }
        public string Tools_HwBurnFile { get; private set; }
        public string Tools_HwSaveFile { get; private set; }
        public string Tools_SendCodeWord { get; private set; }

        public MenuStripLegend_EN()
        {
            MenuItem_File = "File";
            MenuItem_Tools = "Tools";
            Tools_ManageStation = "Manage Station";
            Tools_ManageLicences = "Manage Licences";
            Tools_ManageService = "Manage Service";
            Tools_RegisterUser = "Register User";
            Tools_InitUser = "Set User Credentials";
            Tools_Settings = "Settings";
            MenuItem_Help = "Help";
            Tools_ActivateAndBurnDongle = "Activate licence";
            Tools_UpdateDongle = "Update dongle";
            Tools_HwDongle = "Hardware dongles";
            Tools_HwActivate = "Activate Licence";
            Tools_HwBurnFile = "Burn licence file";
            Tools_HwSaveFile = "Save licence file";
            Tools_SendCodeWord = "Send codeword";
        }
        /// <summary>
        /// Help_AppInfo is computed from a literal on each read, unlike the stored captions, so the
        /// constructor does not assign it.
        /// </summary>
        public String Help_AppInfo { get { return "About..."; } }
    }

    /// <summary>
    /// Member for member, this class matches MenuStripLegend_EN. Because both implement
    /// IMenuStripLegend, a property added to that interface has to be implemented in both classes
    /// before either compiles.
    /// </summary>
    public class MenuStripLegend_RU : IMenuStripLegend
    {
        public String Locale { get { return "RU"; } }

        public String MenuItem_File { get; private set; }
        public String MenuItem_Tools { get; private set; }

        public String Tools_ManageStation { get; private set; }
        public String Tools_ManageLicences { get; private set; }
        public String Tools_ManageService { get; private set; }
        public String Tools_RegisterUser { get; private set; }
        public String Tools_InitUser { get; private set; }
        public String Tools_Settings { get; private set; }
        public String MenuItem_Help { get; private set; }

        public string Tools_ActivateAndBurnDongle { get; private set; }
        public string Tools_UpdateDongle { get; private set; }
        public string Tools_HwDongle { get; private set; }
        public string Tools_HwActivate { get; private set; }
        public string Tools_HwBurnFile { get; private set; }
        public string Tools_HwSaveFile { get; private set; }
        public string Tools_SendCodeWord { get; private set; }

        /// <summary>
        /// As in the EN class, each private-set caption is assigned only here, and Locale and
        /// Help_AppInfo come from their getters.
        /// </summary>
        public MenuStripLegend_RU()
        {
            MenuItem_File = "Файл";
            MenuItem_Tools = "Инструменты";
            Tools_ManageStation = "Мастер регистрации станции";
            Tools_ManageLicences = "Управление программными ключами";
            Tools_ManageService = "Manage Service";
            Tools_RegisterUser = "Регистрация пользователя";
            Tools_InitUser = "Авторизация";
            Tools_Settings = "Настройки";
            MenuItem_Help = "Помощь";
            Tools_ActivateAndBurnDongle = "Активация лицензии";
            Tools_UpdateDongle = "Записать ключ";
            Tools_HwDongle = "Аппаратные ключи";
            Tools_HwActivate = "Активация лицензии";
            Tools_HwBurnFile = "Записать файл лицензии";
            Tools_HwSaveFile = "Получить файл лицензии";
            Tools_SendCodeWord = "Отправить кодовое слово";
        }
        public String Help_AppInfo { get { return "О продукте"; } }
    }
}
