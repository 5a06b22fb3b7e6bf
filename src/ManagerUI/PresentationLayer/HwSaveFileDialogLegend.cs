/*
 * Holds the text for the dialog that saves a licence file into a folder, as data contract string
 * properties. It has the same thirteen fields as the burn dialog's text. Each locale subclass sets
 * all of them in its constructor, and its static Create passes that instance to Clone on a blank
 * base instance, returning the result typed as the base class.
 */
using System.Runtime.Serialization;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Only properties marked DataMember are serialized, so a new field needs the attribute to be
    /// carried along.
    /// </summary>
    [DataContract]
    public class HwSaveFileDialogLegend : IHwSaveFileDialogLegend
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
        /// Key field label and hint, then the folder field's label, hint and picker title.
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
        /// Text reporting that the licence file was saved.
        /// </summary>
        [DataMember]
        public string doneMessage { get; set; }
    }

    public class HwSaveFileDialogLegend_EN : HwSaveFileDialogLegend
    {
        /// <summary>
        /// Returns the English text through Clone, typed as HwSaveFileDialogLegend.
        /// </summary>
        public static HwSaveFileDialogLegend Create()
        {
            return new HwSaveFileDialogLegend().Clone(new HwSaveFileDialogLegend_EN());
        }

        /// <summary>
        /// Sets all thirteen properties to English values, with the same title in Form and
        /// HeaderText.
        /// </summary>
        public HwSaveFileDialogLegend_EN()
        {
            Locale = "EN";
            Form = "Save licence";
            cancelButton = "Cancel";
            acceptButton = "Save";
            Done = "Finish";
            HeaderText = "Save licence";
            FooterText = "";


            selectKeyLabel = "Key number:";
            selectKeyDescription = "Enter key number or select local key";

            // Overrides the assignment two lines up, so the EN key label is "Key:".
            selectKeyLabel = "Key:";
            selectFolderLabel = "Folder:";
            selectFolderDescription = "Folder for store key";
            selectFolderTitle = "Folder for store key";
            doneMessage = "Licence file succesed saved";

        }
    }

    public class HwSaveFileDialogLegend_RU : HwSaveFileDialogLegend
    {
        /// <summary>
        /// Same factory pattern, with the Russian instance as the source passed to Clone.
        /// </summary>
        public static HwSaveFileDialogLegend Create()
        {
            return new HwSaveFileDialogLegend().Clone(new HwSaveFileDialogLegend_RU());
        }

        /// <summary>
        /// Sets the same thirteen properties as the EN constructor, with Russian text.
        /// </summary>
        public HwSaveFileDialogLegend_RU()
        {
            Locale = "RU";
            Form = "Получить файл лицензий";
            cancelButton = "Отмена";
            acceptButton = "Получить";
            Done = "Завершить";
            HeaderText = "Получить файл лицензий";
            FooterText = "";

            selectKeyLabel = "Номер ключа:";
            selectKeyDescription = "Введите номер ключа или выберите из списка";
            selectFolderLabel = "Каталог:";
            selectFolderDescription = "Каталог файла лицензий:";
            selectFolderTitle = "Каталог файла лицензий";

            doneMessage = "Файл лицензий сохранен";
        }
    }
}
