/*
 * Holds the text for the dialog that writes a licence file to a key, as data contract string
 * properties. Each locale subclass sets every property in its constructor. Callers get a locale's
 * text from the subclass's static Create, which hands that populated instance to Clone on a blank
 * base instance and returns the result typed as the base class.
 */
using System.Runtime.Serialization;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Only DataMember properties are serialized, so any new text field needs the attribute too.
    /// </summary>
    [DataContract]
    public class HwBurnFileDialogLegend : IHwBurnFileDialogLegend
    {
        [DataMember]
        public string Locale { get; set; }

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
        /// Key field label and hint, followed by the folder field's label, hint and folder picker
        /// title.
        /// </summary>
        [DataMember]
        public string selectKeyLabel { get; set; }
        [DataMember]
        public string selectKeyDescription { get; set; }
        [DataMember]
        public string selectFolderLabel { get; set; }
        [DataMember]
        public string selectFolderDescription { get; set; }
        [DataMember]
        public string selectFolderTitle { get; set; }

        /// <summary>
        /// Text reporting that the licence file was written to the key.
        /// </summary>
        [DataMember]
        public string doneMessage { get; set; }
    }

    public class HwBurnFileDialogLegend_EN : HwBurnFileDialogLegend
    {
        /// <summary>
        /// Returns the English text through Clone, typed as the base class rather than the EN
        /// subclass.
        /// </summary>
        public static HwBurnFileDialogLegend Create()
        {
            return new HwBurnFileDialogLegend().Clone(new HwBurnFileDialogLegend_EN());
        }
        /// <summary>
        /// Sets all thirteen text properties to English values; Form and HeaderText get the same
        /// title.
        /// </summary>
        public HwBurnFileDialogLegend_EN()
        {
            Locale = "EN";
            Form = "Burn licence";
            cancelButton = "Cancel";
            acceptButton = "Burn";
            Done = "Finish";
            HeaderText = "Burn licence";
            FooterText = "";


            selectKeyLabel = "Key number:";
            selectKeyDescription = "Enter key number or select local key";

            // This second assignment replaces the one above, so the EN key label ends up as
            // "Key:", while the RU constructor keeps its own key number wording.
            selectKeyLabel = "Key:";
            selectFolderLabel = "Licence folder:";
            selectFolderDescription = "Folder where license store";
            selectFolderTitle = "Folder with license file";
           
            doneMessage = "Licence file succesed burn to key";

        }
    }

    public class HwBurnFileDialogLegend_RU : HwBurnFileDialogLegend
    {
        /// <summary>
        /// Same pattern as the EN factory, with the Russian instance passed to Clone.
        /// </summary>
        public static HwBurnFileDialogLegend Create()
        {
            return new HwBurnFileDialogLegend().Clone(new HwBurnFileDialogLegend_RU());
        }

        /// <summary>
        /// Sets the same thirteen properties as the EN constructor, each assigned once, with
        /// Russian text.
        /// </summary>
        public HwBurnFileDialogLegend_RU()
        {
            Locale = "RU";
            Form = "Запись файла лицензий в ключ";
            cancelButton = "Отмена";
            acceptButton = "Записать";
            Done = "Завершить";
            HeaderText = "Запись файла лицензий в ключ";
            FooterText = "";

            selectKeyLabel = "Номер ключа:";
            selectKeyDescription = "Введите номер ключа или выберите из списка";
            selectFolderLabel = "Каталог:";
            selectFolderDescription = "Каталог файла лицензий:";
            selectFolderTitle = "Каталог файла лицензий";
            
            doneMessage = "Файл лицензий успешно записан в ключ";
        }
    }
}
