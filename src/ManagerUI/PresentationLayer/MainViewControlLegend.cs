/*
 * Holds the texts for the main view: column headers, context-menu items, an error caption, a map
 * from LicenceMessage values to status strings, and nested legends for key info and the filters
 * dialog. MainViewControlLegend is the serializable data contract. MainViewControlLegend_RU and
 * _EN fill it in their constructors, build the nested legends through the matching locale's
 * KeyInfoLegend and FiltersDialogLegend Create methods, and pass their message map to KeyInfo.
 * Each Create passes a fresh base instance and a filled subclass to Clone and returns the result
 * as MainViewControlLegend.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Runtime.Serialization;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    [DataContract]
    [KnownType(typeof(KeyInfoLegend))]
    [KnownType(typeof(FiltersDialogLegend))]
    public class MainViewControlLegend : IMainViewControlLegend
    {
        /// <summary>
        /// Locale, the column captions and the first three menu captions have protected setters, so
        /// only this class and its subclasses assign them. Menu_Remove and the members after it are
        /// publicly settable.
        /// </summary>
        [DataMember] 
        public String Locale { get; protected set; }

        #region IMainViewControlLegend

        [DataMember]
        public string ClickToExpand { get; protected set; }
        [DataMember]
        public string UnknownProduct { get; protected set; }
        [DataMember]
        public string DongleProductColumn { get; protected set; }
        [DataMember]
        public string ExpiresColumn { get; protected set; }
        [DataMember]
        public string CounterColumn { get; protected set; }
        [DataMember]
        public string ConnectedColumn { get; protected set; }
        #endregion

        #region IMainViewFrameContextMenuLegend

        [DataMember]
        public string Menu_Unload { get; protected set; }
        [DataMember]
        public string Menu_Load { get; protected set; }
        [DataMember]
        public string Menu_Extend { get; protected set; }
        [DataMember]
        public string Menu_Remove { get; set; }
        [DataMember]
        public string Menu_Info { get; set; }
        [DataMember]
        public string Menu_Filters { get; set; }
        /// <summary>
        /// Keys are LicenceMessage values and the values are display strings; each locale subclass
        /// fills the same six keys.
        /// </summary>
        [DataMember]
        public IDictionary<LicenceMessage, string> LicenceMessages { get; set; }
        /// <summary>
        /// KeyInfo and FiltersDialog are declared by interface type; the KnownType entries above give
        /// a DataContractSerializer their concrete types.
        /// </summary>
        [DataMember]
        public IKeyInfoLegend KeyInfo { get; set; }
        [DataMember]
        public IFiltersDialogLegend FiltersDialog { get; set; }

        #endregion
        /// <summary>
        /// Error is a standalone caption, set to "Ошибка" or "Error" by the subclasses.
        /// </summary>
        [DataMember]        
        public string Error { get; set; }
    }

    public class MainViewControlLegend_RU : MainViewControlLegend
    {
        public static MainViewControlLegend Create() { return new MainViewControlLegend().Clone(new MainViewControlLegend_RU()); }

        public MainViewControlLegend_RU()
        {
            Locale = "RU";
            ClickToExpand = "[Разверните вкладку чтобы увидеть список подключений]" ;
            DongleProductColumn = "Ключ / Продукт";
            ExpiresColumn = "Срок действия";
            CounterColumn = "Занято/Всего";
            ConnectedColumn = "Пользователь";
            Menu_Unload = "Отключить";
            Menu_Load = "Включить";
            Menu_Extend = "Обновить";
            Menu_Remove = "Удалить";
            Menu_Info = "Свойства";
            Menu_Filters = "Фильтры";
            // The collection initializer calls Add for each pair, so a repeated key would throw
            // ArgumentException while the legend is being constructed. Only these six
            // LicenceMessage values are mapped.
            LicenceMessages = new Dictionary<LicenceMessage, string> {
                { LicenceMessage.None, "Нет ошибок"},
                { LicenceMessage.UnlimitedTimespan, "Не ограничен"},                
                { LicenceMessage.DongleMissing, "Ключ потерян"},
                { LicenceMessage.GlobalTimeError, "Ошибка службы времени"},
                { LicenceMessage.LicenceExpired, "Лицензия истекла"},
                { LicenceMessage.LifetimeExpired, "Лицензию необходимо продлить"},
                };
            // KeyInfo must exist before the next line reads it, or that line would throw
            // NullReferenceException. LicenceMessages is already filled above, so KeyInfo receives
            // the map and not null.
            KeyInfo = KeyInfoLegend_RU.Create();
            KeyInfo.LicenceMessages = LicenceMessages;
            // FiltersDialog does not use the message map, so its position relative to the lines
            // above doesn't matter.
            FiltersDialog = FiltersDialogLegend_RU.Create();
            Error = "Ошибка";
            UnknownProduct = "Неизвестный продукт";
        }
    }

    public class MainViewControlLegend_EN : MainViewControlLegend
    {
        public static MainViewControlLegend Create() { return new MainViewControlLegend().Clone(new MainViewControlLegend_EN()); }

        public MainViewControlLegend_EN()
        {
            Locale = "EN";
            ClickToExpand = "[Click 'Expand' to view connected users]";
            DongleProductColumn = "Dongle / Product";
            ExpiresColumn = "Expires";
            CounterColumn = "Used";
            ConnectedColumn = "User Info";
            Menu_Unload = "Unload";
            Menu_Load = "Load";
            Menu_Extend = "Update";
            Menu_Remove = "Remove";
            Menu_Info = "Properties";
            Menu_Filters = "Filters";
            // The keys match the RU map, so any status found in one locale is also found in the
            // other.
            LicenceMessages = new Dictionary<LicenceMessage, string> {
                { LicenceMessage.None, "OK"},
                { LicenceMessage.UnlimitedTimespan, "Unlimited"},                
                { LicenceMessage.DongleMissing, "Key is missing"},
                { LicenceMessage.GlobalTimeError, "Global time error"},
                { LicenceMessage.LicenceExpired, "Licence has expired"},
                { LicenceMessage.LifetimeExpired, "Licence needs to be updated"},                
            };
            // The same order applies as in the RU constructor: KeyInfo is created, and only then
            // is its LicenceMessages set from the map built just above.
            KeyInfo = KeyInfoLegend_EN.Create();
            KeyInfo.LicenceMessages = LicenceMessages;
            FiltersDialog = FiltersDialogLegend_EN.Create();
            Error = "Error";
            UnknownProduct = "Unknown product";
        }
    }
}
