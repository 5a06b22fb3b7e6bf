using System.Linq;
using System.Runtime.Serialization;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Реализация - базовый класс легенды диалога продления ключа
    /// </summary>
    [DataContract]
    public class RenewSubscriptionDialogLegend : IRenewSubscriptionDialogLegend
    {
        /// <summary>
        /// Локализация.
        /// </summary>
        [DataMember]
        public string Locale { get; set; }
        /// <summary>
        /// заголовок формы.
        /// </summary>
        [DataMember]
        public string Form { get; set; }
        /// <summary>
        /// заголовок диалога.
        /// </summary>
        [DataMember]
        public string HeaderText { get; set; }
        /// <summary>
        /// текст кнопки принятия.
        /// </summary>
        [DataMember]
        public string acceptButton { get; set; }
        /// <summary>
        /// текст кнопки отмены.
        /// </summary>
        [DataMember]
        public string cancelButton { get; set; }
        /// <summary>
        /// текст кнопки завершения при успешном исполнении.
        /// </summary>
        [DataMember]
        public string Done { get; set; }
        /// <summary>
        /// текст под формой.
        /// </summary>
        [DataMember]
        public string FooterText { get; set; }
        /// <summary>
        /// подпись выбора ключа.
        /// </summary>
        [DataMember]
        public string selectKeyLabel { get; set; }
        /// <summary>
        /// описание выбора ключа.
        /// </summary>
        [DataMember]
        public string selectKeyDescription { get; set; }
        /// <summary>
        /// подпись выбора кода продукта.
        /// </summary>
        [DataMember]
        public string selectProductLabel { get; set; }
        /// <summary>
        /// описание выбора кода продукта.
        /// </summary>
        [DataMember]
        public string selectProductDescription { get; set; }
        /// <summary>
        /// подпись выбора даты начала активации.
        /// </summary>
        [DataMember]
        public string activateFromLabel { get; set; }
        /// <summary>
        /// описание выбора даты начала активации.
        /// </summary>
        [DataMember]
        public string activateFromDescription { get; set; }
        /// <summary>
        /// подпись выбора кода активации.
        /// </summary>
        [DataMember]
        public string activationCodeLabel { get; set; }
        /// <summary>
        /// описание выбора кода активации.
        /// </summary>
        [DataMember]
        public string activationCodeDescription { get; set; }
        /// <summary>
        /// Сообщение об успехе.
        /// </summary>
        [DataMember]
        public string licenceActivatedMessage { get; set; }
    }

    /// <summary>
    /// Легенда диалога продления ключа - англискай
    /// </summary>
    public class RenewSubscriptionDialogLegend_EN : RenewSubscriptionDialogLegend
    {
        /// <summary>
        /// Builds a plain base-class legend and passes it to the Clone extension from
        /// ManagerUI.Common together with a fully filled English legend. Only the base class
        /// carries the DataContract attribute, so callers get a base-typed legend rather than this
        /// subclass.
        /// </summary>
        public static RenewSubscriptionDialogLegend Create()
        {
            // The receiver is a fresh, empty base instance, and the English texts come only from
            // the argument. The result is declared as the base type.
            return new RenewSubscriptionDialogLegend()
                .Clone(new RenewSubscriptionDialogLegend_EN());
        }

        /// <summary>
        /// Every text of the dialog is assigned here, so an instance is complete right after
        /// construction. Any new member added to the base class also needs a value here and in the
        /// Russian legend.
        /// </summary>
        public RenewSubscriptionDialogLegend_EN()
            : base()
        {
            // This locale tag tells the English set apart from the Russian one, which uses "RU".
            Locale = "EN";

            Form = "Renew Subscription";
            cancelButton = "Cancel";
            acceptButton = "Renew";
            Done = "Finish";
            HeaderText = "Renew licence";
            // Footer and description texts that are not needed are set to an empty string rather
            // than left null, so they still have a value when they are serialized or bound.
            FooterText = "";

            // поле ввода ключа
            selectKeyLabel = "Key";
            selectKeyDescription = "";
            // поле ввода кода продукта
            selectProductLabel = "Product";
            selectProductDescription = "";
            // поле установки активированного периода
            activateFromLabel = "Activate from";
            activateFromDescription = "";
            // поле ввода кода активации
            activationCodeLabel = "Activation code";
            // This is the only description that has text in the English set. The Russian set
            // leaves it empty.
            activationCodeDescription = "Кey activation code";
            // сообщения
            licenceActivatedMessage = "Licence activated";
        }
    }

    /// <summary>
    /// Легенда диалога продления ключа - русский
    /// </summary>
    public class RenewSubscriptionDialogLegend_RU : RenewSubscriptionDialogLegend
    {
        /// <summary>
        /// Works like the English Create: a new base instance is filled from a Russian legend
        /// through Clone, and the result is typed as the base class.
        /// </summary>
        public static RenewSubscriptionDialogLegend Create()
        {
            return new RenewSubscriptionDialogLegend()
                .Clone(new RenewSubscriptionDialogLegend_RU());
        }

        /// <summary>
        /// This must assign the same members as the English constructor, so that both locales
        /// supply the same set of texts.
        /// </summary>
        public RenewSubscriptionDialogLegend_RU()
            : base()
        {
            // This locale tag tells the Russian set apart from the English "EN" set.
            Locale = "RU";

            // Here the form title and the header share one text, while the English set uses
            // different wording for the two.
            Form = "Продлить лицензию";
            cancelButton = "Отмена";
            acceptButton = "Продлить";
            Done = "Завершить";
            HeaderText = "Продлить лицензию";
            FooterText = "";

            // поле ввода ключа
            selectKeyLabel = "Ключ";
            selectKeyDescription = "";
            // поле ввода кода продукта
            selectProductLabel = "Лицензия";
            // The product field is labelled "Лицензия" here, but the English set labels it
            // "Product".
            selectProductDescription = "";
            // поле установки активированного периода
            activateFromLabel = "Активируется с";
            activateFromDescription = "";
            // поле ввода кода активации
            activationCodeLabel = "Код активации";
            activationCodeDescription = "";
            // сообщения
            licenceActivatedMessage = "Лицензия успешно активирована";
        }
    }
}
