/*
 * Holds the caption texts for a dongle properties form: the form title, the General, Products and
 * Timespan tabs with their labels, and error texts keyed by LicenceMessage. The base class only
 * declares the strings. Each subclass sets them in its constructor for one language. The class is
 * a data contract, so only the members marked DataMember are serialized. A static Create on each
 * subclass builds its instance and passes it to Clone on a fresh base object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// Состав и доступные переводы формы.
    /// </summary>
    [DataContract]
    public class KeyInfoLegend : IKeyInfoLegend
    {
        /// <summary>
        /// Setters are protected so only subclasses assign the texts in code.
        /// DataContractSerializer can still fill them when it reads a serialized legend.
        /// </summary>
        [DataMember]
        public string Form { get; protected set; }

        /// <summary>
        /// Each subclass sets a short language code here, "RU" or "EN".
        /// </summary>
        [DataMember]
        public string Locale { get; protected set; }


        [DataMember]
        public string GeneralTab { get; protected set; }

        [DataMember]
        public string GeneralTab_TypeLabel { get; protected set; }
        [DataMember]
        public string GeneralTab_TypeValue { get; protected set; }
        [DataMember]
        public string GeneralTab_StatusLabel { get; protected set; }
        [DataMember]
        public string GeneralTab_StatusValue { get; protected set; }
        /// <summary>
        /// The two status texts are alternatives; which one to show would come from a flag such as
        /// DongleViewModel.IsInactive.
        /// </summary>
        [DataMember]
        public string GeneralTab_StatusActive { get; protected set; }
        [DataMember]
        public string GeneralTab_StatusInactive { get; protected set; }
        [DataMember]
        public string GeneralTab_Id { get; protected set; }
        [DataMember]
        public string GeneralTab_State { get; protected set; }

        [DataMember]
        public string ProductsTab { get; protected set; }
        [DataMember]
        public string ProductsTab_Name { get; protected set; }
        [DataMember]
        public string ProductsTab_UserNumber { get; protected set; }

        [DataMember]
        public string TimespanTab { get; protected set; }
        [DataMember]
        public string TimespanTab_CreatedLabel { get; protected set; }
        [DataMember]
        public string TimespanTab_ExpiresLabel { get; protected set; }
        [DataMember]
        public string TimespanTab_LifetimeLabel { get; protected set; }
        [DataMember]
        public string TimespanTab_UpdateLabel { get; protected set; }
        [DataMember]
        public string TimespanTab_TimeLeftLabel { get; protected set; }

        /// <summary>
        /// Соответствие кода ошибки тексту сообщения.
        /// </summary>
        [DataMember]
        public IDictionary<LicenceMessage, string> LicenceMessages { get; set; }
        
    }


    /// <summary>
    /// Русская версия.
    /// </summary>
    public class KeyInfoLegend_RU : KeyInfoLegend
    {
        /// <summary>
        /// Builds the Russian legend, hands it to Clone on a blank base KeyInfoLegend, and returns
        /// the result as the base type.
        /// </summary>
        public static KeyInfoLegend Create()
        {
            return new KeyInfoLegend().Clone(new KeyInfoLegend_RU());
        }
        /// <summary>
        /// Only some members are set. The *_Value members, the ProductsTab column texts and
        /// LicenceMessages stay null.
        /// </summary>
        public KeyInfoLegend_RU()
        {
            Locale = "RU";

            Form = "Свойства";
            
            GeneralTab = "Общие";
            GeneralTab_StatusLabel = "Статус";
            GeneralTab_TypeLabel = "Тип";
            GeneralTab_StatusActive = "Включен";
            GeneralTab_StatusInactive = "Отключен";
            GeneralTab_Id = "Номер";
            GeneralTab_State = "Состояние";


            ProductsTab = "Продукты";

            TimespanTab = "Время";            
            TimespanTab_CreatedLabel = "Создан";
            TimespanTab_ExpiresLabel = "Истекает";
            TimespanTab_UpdateLabel = "Следующее обновление";
            TimespanTab_LifetimeLabel = "Обновить до";
            TimespanTab_TimeLeftLabel = "Осталось";        
        }


    }

    /// <summary>
    /// Англоязычная версия.
    /// </summary>
    public class KeyInfoLegend_EN : KeyInfoLegend
    {
        /// <summary>
        /// Works like the Russian Create, but with the English legend.
        /// </summary>
        public static KeyInfoLegend Create()
        {
            return new KeyInfoLegend().Clone(new KeyInfoLegend_EN());
        }
        /// <summary>
        /// Sets the same members as the Russian constructor, so both languages leave the same
        /// members null.
        /// </summary>
        public KeyInfoLegend_EN()
        {
            Locale = "EN";

            Form = "Properties";
            
            GeneralTab = "General";
            GeneralTab_StatusLabel = "Status";
            GeneralTab_TypeLabel = "Type";
            GeneralTab_StatusActive = "Active";
            GeneralTab_StatusInactive = "Inactive";
            GeneralTab_Id = "Id";
            GeneralTab_State = "State";

            ProductsTab = "Products";

            TimespanTab = "Timespan";
            TimespanTab_CreatedLabel = "Created";
            TimespanTab_ExpiresLabel = "Key Expires";
            TimespanTab_UpdateLabel = "Scheduled update";
            TimespanTab_TimeLeftLabel = "Time left";
            TimespanTab_LifetimeLabel = "Lifetime expires";
        }
    }


}
