/*
 * Holds the caption strings for the settings dialog as a serializable data contract. There is one
 * subclass per language, and each subclass fills every caption in its constructor. A subclass's
 * static Create builds its own instance and hands it to Clone, called on a plain MenuDialogLegend,
 * so callers receive the captions typed as the base class. Locale tags which language the captions
 * belong to.
 */
using ManagerUI.Common;
using System.Windows.Forms;
using System.Windows;
using System.Windows.Threading;
using System.Runtime.Serialization;

namespace ManagerUI.PresentationLayer{
    /// <summary>
    /// Every caption is a DataMember, so a legend can round-trip through DataContractSerializer.
    /// The protected setters stop outside code from assigning captions, while the serializer can
    /// still fill them.
    /// </summary>
    [DataContract]
    public class MenuDialogLegend : IMenuDialogLegend
    {
        
        [DataMember]
        public string Form { get; protected set; }
        [DataMember]
        public string Locale{ get; protected set; }
        [DataMember]
        public string ApplicationLabel{ get; protected set; }
        [DataMember]
        public string LocaleLabel{ get; protected set; }
        [DataMember]
        public string LicencingManagerLabel{ get; protected set; }
        [DataMember]
        public string LicencingManagerPortLabel{ get; protected set; }
        [DataMember]
        public string LicencingManagerPathLabel{ get; protected set; }
        [DataMember]
        public string WebInterfaceLabel{ get; protected set; }
        [DataMember]
        public string WebInterfacePortLabel{ get; protected set; }
        [DataMember]
        public string WebInterfaceRefreshLabel{ get; protected set; }
        [DataMember]
        public string ManageServiceLabel{ get; protected set; }
        [DataMember]
        public string WebServiceButtonStart{ get; protected set; }
        [DataMember]
        public string WebServiceButtonStop{ get; protected set; }
        /// <summary>
        /// acceptButton and cancelButton keep lowercase names. Their data member names default to
        /// these exact spellings, so serialized data must match them.
        /// </summary>
        [DataMember]
        public string acceptButton{ get; protected set; }
        [DataMember]
        public string cancelButton{ get; protected set; }

    }
    public class MenuDialogLegend_RU : MenuDialogLegend
    {
        /// <summary>
        /// Builds the Russian legend first, then passes it to Clone&lt;MenuDialogLegend&gt; on a
        /// fresh base instance. The result is typed as MenuDialogLegend, not as the subclass.
        /// </summary>
        public static MenuDialogLegend Create()
        {
            return (new MenuDialogLegend()).Clone<MenuDialogLegend>(new MenuDialogLegend_RU());
        }
        public MenuDialogLegend_RU()
        {
            // Every caption is assigned here. Any caption left out would stay null, so a property
            // added to the base class needs a value in each language constructor.
            Locale = "RU";
            Form = "Настройки";
            ApplicationLabel = "Интерфейс приложения";
            LocaleLabel = "Язык";
            LicencingManagerLabel = "Менеджер лицензий";
            LicencingManagerPortLabel = "Порт";
            LicencingManagerPathLabel = "Путь";
            WebInterfaceLabel = "Веб интерфейс";
            WebInterfacePortLabel = "Порт";
            WebInterfaceRefreshLabel = "Частота обновления";
            ManageServiceLabel = "Управление сервисом";
            WebServiceButtonStart = "Включить";
            WebServiceButtonStop = "Выключить";
            acceptButton = "Сохранить";
            cancelButton = "Отмена";
        }
    }
    public class MenuDialogLegend_EN : MenuDialogLegend
    {
        
        /// <summary>
        /// Mirrors the Russian Create: it runs the English constructor, then clones the result into
        /// a base-typed legend.
        /// </summary>
        public static MenuDialogLegend Create()
        {
            return (new MenuDialogLegend()).Clone<MenuDialogLegend>(new MenuDialogLegend_EN());
        }
        public MenuDialogLegend_EN()
        {
            // The short language code is serialized along with the captions, so a stored legend
            // still records its language.
            Locale = "EN";
            Form = "Settings";
            ApplicationLabel = "UI Settings";
            LocaleLabel = "Language";
            LicencingManagerLabel = "Licence management utility";
            LicencingManagerPortLabel = "Port";
            LicencingManagerPathLabel = "Path";
            WebInterfaceLabel = "Licence management utility web interface";
            WebInterfacePortLabel = "Port";
            WebInterfaceRefreshLabel = "Refresh rate";
            ManageServiceLabel = "Manage system service";
            WebServiceButtonStart = "Start up";
            WebServiceButtonStop = "Shutdown";
            acceptButton = "Save settings";
            cancelButton = "Cancel";

        }
    }
}
