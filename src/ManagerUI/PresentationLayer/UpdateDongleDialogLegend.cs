/*
 * Holds the captions of a dialog that writes a license into a hardware key, as a data contract
 * whose members are all serialized. Each locale subclass sets all eight captions in its
 * constructor. Its static Create returns those values on a base instance.
 */
using System;
using ManagerUI.Common;
using System.Runtime.Serialization;

namespace ManagerUI.PresentationLayer
{
    [DataContractAttribute]
    public class UpdateDongleDialogLegend: IUpdateDongleDialogLegend
    {
        /// <summary>
        /// Locale code of the caption set: "EN" or "RU" in the subclasses below.
        /// </summary>
        [DataMemberAttribute]
        public String Locale { get; set; }

        /// <summary>
        /// Наименование формы
        /// </summary>
        [DataMemberAttribute]
        public String Form { get; set; }

        /// <summary>
        /// Текст заголовочного окна
        /// </summary>
        [DataMemberAttribute]
        public String HeaderText { get; set; }

        /// <summary>
        /// Поле выбора ключа
        /// </summary>
        [DataMemberAttribute]
        public TextBoxLegend DongleBox { get; set; }


        /// <summary>
        /// Текст футтерного окна
        /// </summary>
        [DataMemberAttribute]
        public String FooterText { get; set; }


        /// <summary>
        /// The button captions keep lower-case member names, and those names also serve as their
        /// data member names.
        /// </summary>
        [DataMemberAttribute]
        public String acceptButton { get; set; }
        [DataMemberAttribute]
        public String cancelButton { get; set; }
        [DataMemberAttribute]
        public String Done { get; set; }

    }

    public class UpdateDongleDialogLegend_EN : UpdateDongleDialogLegend
    {
        public static UpdateDongleDialogLegend Create()
        {
            // Clone copies the English values onto a plain base instance, so callers get an
            // UpdateDongleDialogLegend rather than the locale subclass.
            return new UpdateDongleDialogLegend().Clone<UpdateDongleDialogLegend>(new UpdateDongleDialogLegend_EN());
        }

        public UpdateDongleDialogLegend_EN()
        {
            Locale = "EN";
            Form = "Burn dongle";
            cancelButton = "Cancel";
            acceptButton = "Burn";
            HeaderText = "Burn dongle";
            // Each instance gets its own new TextBoxLegend for the key picker, holding a label and
            // a selection prompt.
            DongleBox = new TextBoxLegend {Label = "Key", Description = "Select key"};
            // The footer is an empty string rather than null in both locales.
            FooterText = "";
            Done = "Finish";

        }
    }

    public class UpdateDongleDialogLegend_RU : UpdateDongleDialogLegend
    {
        public static UpdateDongleDialogLegend Create()
        {
            // Works the same way as the English Create, copying the Russian values onto a base
            // instance.
            return new UpdateDongleDialogLegend().Clone<UpdateDongleDialogLegend>(new UpdateDongleDialogLegend_RU());
        }

        public UpdateDongleDialogLegend_RU()
        {
            Locale = "RU";
            Form = "Запись аппаратного ключа";
            cancelButton = "Отмена";
            acceptButton = "Записать";
            HeaderText = "Запись лицензии в аппаратный ключ";
            DongleBox = new TextBoxLegend { Label = "Ключ:", Description = "Выберите ключ" };
            FooterText = "";
            Done = "Завершить";

        }
    }

}
