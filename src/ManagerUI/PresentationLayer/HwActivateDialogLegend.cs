/*
 * Holds the text shown by the licence activation dialog as data contract string properties, with
 * one subclass per locale whose constructor sets every property. A caller gets a locale's text
 * through that subclass's static Create. Create builds a blank base instance and passes a fully
 * set locale instance to Clone from ManagerUI.Common. The result is typed as the base class, so
 * callers never deal with the locale subclasses directly.
 */
using System.Runtime.Serialization;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Only properties marked DataMember take part in data contract serialization, so a new text
    /// property needs the attribute as well to be carried along.
    /// </summary>
    [DataContract]
    public class HwActivateDialogLegend : IHwActivateDialogLegend
    {
        /// <summary>
        /// Short locale code set by each subclass, "EN" or "RU".
        /// </summary>
        [DataMember]
        public string Locale { get; set; }

        /// <summary>
        /// Both locales give Form and HeaderText the same string, but they are separate properties,
        /// so editing one title leaves the other unchanged.
        /// </summary>
        [DataMember]
        public string Form { get; set; }
        [DataMember]
        public string HeaderText { get; set; }
        [DataMember]
        public string acceptButton { get; set; }
        [DataMember]
        public string cancelButton { get; set; }
        [DataMember]
        public string Done { get; set; }
        [DataMember]
        public string FooterText { get; set; }

        /// <summary>
        /// Label and hint for the key number field; the hint text says the number can be typed or
        /// picked.
        /// </summary>
        [DataMember]
        public string selectKeyLabel { get; set; }
        [DataMember]
        public string selectKeyDescription { get; set; }

        [DataMember]
        public string activationCodeLabel { get; set; }
        [DataMember]
        public string activationCodeDescription { get; set; }

        [DataMember]
        public string selectFolderLabel { get; set; }
        [DataMember]
        public string selectFolderDescription { get; set; }
        [DataMember]
        public string selectFolderTitle { get; set; }

        /// <summary>
        /// Label and hint for the field holding the date the licence starts from.
        /// </summary>
        [DataMember]
        public string selectDateFromLabel { get; set; }
        [DataMember]
        public string selectDateFromDescription { get; set; }

        /// <summary>
        /// Text reporting that activation succeeded.
        /// </summary>
        [DataMember]
        public string licenceActivatedMessage { get; set; }
    }

    public class HwActivateDialogLegend_EN : HwActivateDialogLegend
    {
        /// <summary>
        /// Passes a fully set EN instance to Clone on a fresh base instance; the caller receives
        /// the value typed as HwActivateDialogLegend, not as the EN subclass.
        /// </summary>
        public static HwActivateDialogLegend Create()
        {
            return new HwActivateDialogLegend().Clone(new HwActivateDialogLegend_EN());
        }

        /// <summary>
        /// Sets all seventeen text properties to English values, so no property of an EN instance
        /// is left null.
        /// </summary>
        public HwActivateDialogLegend_EN()
        {
            Locale = "EN";
            Form = "Activate licence";
            cancelButton = "Cancel";
            acceptButton = "Activate";
            Done = "Finish";
            HeaderText = "Activate licence";
            FooterText = "";

            selectKeyLabel = "Key number:";
            selectKeyDescription = "Enter key number or select local key";

            activationCodeLabel = "Activation code:";
            activationCodeDescription = "Кey activation code";


            selectFolderLabel = "Folder:";
            selectFolderDescription = "Folder for store key";
            selectFolderTitle = "Folder for store key";

            selectDateFromLabel = "Date from:";
            selectDateFromDescription = "Date from licence begin activated";

            licenceActivatedMessage = "Licence activated";

        }
    }

    public class HwActivateDialogLegend_RU : HwActivateDialogLegend
    {
        /// <summary>
        /// Same factory shape as the EN one, with the Russian instance passed to Clone instead.
        /// </summary>
        public static HwActivateDialogLegend Create()
        {
            return new HwActivateDialogLegend().Clone(new HwActivateDialogLegend_RU());
        }

        /// <summary>
        /// Sets the same seventeen properties as the EN constructor, with Russian text, so both
        /// locales fill an identical set of fields.
        /// </summary>
        public HwActivateDialogLegend_RU()
        {
            Locale = "RU";
            Form = "Активация лицензии";
            cancelButton = "Отмена";
            acceptButton = "Активировать";
            Done = "Завершить";
            HeaderText = "Активация лицензии";
            FooterText = "";

            selectKeyLabel = "Номер ключа:";
            selectKeyDescription = "Введите номер ключа или выберите из списка";
            
            activationCodeLabel = "Код активации:";
            activationCodeDescription = "Код активации программного продукта";

            selectFolderLabel = "Каталог:";
            selectFolderDescription = "Каталог файла лицензий";
            selectFolderTitle = "Каталог файла лицензий";

            selectDateFromLabel = "C какого числа:";
            selectDateFromDescription = "Дата активации лицензии";

            licenceActivatedMessage = "Лицензия успешно активирована";
        }
    }
}
