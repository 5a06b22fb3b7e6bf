using System.Runtime.Serialization;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Базовый класс для диалога отправки кодового слова пользователя.
    /// </summary>
    [DataContract]
    public class SendCodewordDialogLegend : ISendCodewordDialogLegend
    {
        /// <summary>
        /// Локализация.
        /// </summary>
        [DataMember]
        public string Locale { get; set; }
        /// <summary>
        /// Заголовок формы.
        /// </summary>
        [DataMember]
        public string Form { get; set; }
        /// <summary>
        /// Заголовок диалога.
        /// </summary>
        [DataMember]
        public string HeaderText { get; set; }
        /// <summary>
        /// Текст кнопки принятия.
        /// </summary>
        [DataMember]
        public string acceptButton { get; set; }
        /// <summary>
        /// Текст кнопки отмены.
        /// </summary>
        [DataMember]
        public string cancelButton { get; set; }
        /// <summary>
        /// текст кнопки завершения при успешном исполнении.
        /// </summary>
        [DataMember]
        public string Done { get; set; }
        /// <summary>
        /// Текст под формой.
        /// </summary>
        [DataMember]
        public string FooterText { get; set; }
        /// <summary>
        /// Подпись выбора электронной почты.
        /// </summary>
        [DataMember]
        public string emailLabel { get; set; }
        /// <summary>
        /// Описание выбора электронной почты.
        /// </summary>
        [DataMember]
        public string emailDescription { get; set; }
        /// <summary>
        /// Сообщение об успехе.
        /// </summary>
        [DataMember]
        public string doneMessage { get; set; }
    }

    /// <summary>
    /// Английская локализация диалога отправки кодового слова
    /// </summary>
    public class SendCodewordDialogLegend_EN : SendCodewordDialogLegend
    {
        /// <summary>
        /// Создаёт экземпляр класса.
        /// </summary>
        public static SendCodewordDialogLegend Create()
        {
            // A new base instance is filled from the English legend through the Clone extension.
            // The result is typed as the base class, because only that class carries the
            // DataContract attribute.
            return new SendCodewordDialogLegend()
                .Clone(new SendCodewordDialogLegend_EN());
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public SendCodewordDialogLegend_EN()
            : base()
        {
            // This locale tag tells the English set apart from the Russian "RU" set.
            Locale = "EN";

            Form = "Send сodeword";
            cancelButton = "Cancel";
            acceptButton = "Send";
            Done = "Finish";
            HeaderText = "Send сodeword";
            // The footer is an empty string rather than null, the same as in the Russian set.
            FooterText = "";
            // поле ввода email
            emailLabel = "Email:";
            emailDescription = "Email addres";
            // сообщения
            doneMessage = "Codeword succesed send";
        }
    }

    /// <summary>
    /// Русская локализация диалога отправки кодового слова
    /// </summary>
    public class SendCodewordDialogLegend_RU : SendCodewordDialogLegend
    {
        /// <summary>
        /// Создаёт экземпляр класса.
        /// </summary>
        public static SendCodewordDialogLegend Create()
        {
            // Works like the English Create, but the texts come from a Russian legend. The result
            // is typed as the base class.
            return new SendCodewordDialogLegend()
                .Clone(new SendCodewordDialogLegend_RU());
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        public SendCodewordDialogLegend_RU()
            : base()
        {
            // This locale tag tells the Russian set apart from the English "EN" set.
            Locale = "RU";

            Form = "Отправить кодовое слово";
            cancelButton = "Отмена";
            acceptButton = "Отправить";
            Done = "Завершить";
            HeaderText = "Отправить кодовое слово";
            FooterText = "";
            // поле ввода email
            emailLabel = "Email:";
            // This description tells the user to enter the email address given at registration.
            emailDescription = "Адрес электронной почты, указанный при регистрации";
            // сообщения
            doneMessage = "Кодовое слово отправлено на указанный адрес";
        }
    }
}
