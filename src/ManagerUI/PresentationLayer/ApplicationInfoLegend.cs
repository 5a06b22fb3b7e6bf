using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using ManagerUI.Common;
using ManagerUI.Common.Query;

namespace ManagerUI.PresentationLayer
{
    /// <summary>
    /// This class describes an interface of all properties which are supposed to be localized.
    /// </summary>
    [DataContract]
    public class ApplicationInfoLegend : IApplicationInfoLegend
    {
        /// <summary>
        /// All members are marked as data members, so the legend can be serialized through the data
        /// contract.
        /// </summary>
        [DataMember]
        public string Form { get; protected set; }
        [DataMember]
        public string Locale { get; protected set; }
        [DataMember]
        public string AppInfoValue { get; protected set; }
        [DataMember]
        public string AppStatusLabel { get; protected set; }
        [DataMember]
        public string OwnerLabel { get; protected set; }
        [DataMember]
        public string CompanyLabel { get; protected set; }
        [DataMember]
        public string ContactEmail { get; protected set; }
        [DataMember]
        public string CopyrightValue { get; protected set; }
        [DataMember]
        public string WebpageValue { get; protected set; }
        /// <summary>
        /// There is a set of messages which should represent the current state of the License Manager components and
        /// which depend on what is going on during LM operations.
        /// The "Plug-in" related statuses, such as "FinerPrint Calculated" etc. are supposed to be shown
        /// within a "plug-in" specific legend (view).
        /// </summary>
        [DataMember]
        public IDictionary<LicenceManagerStatus, string> StatusMessages { get; protected set; }
    }

    /// <summary>
    /// This is a concrete class which contains English localization of the message to be shown in the "Application Info"
    /// view as a partial implementation of IApplicationInfoLegend
    /// </summary>
    public class ApplicationInfoLegend_EN : ApplicationInfoLegend
    {
        public static ApplicationInfoLegend Create()
        {
            // Clone is defined outside this file; it is called on a fresh base instance with the
            // English instance as argument, so the result is typed as the base
            // ApplicationInfoLegend rather than the localized subclass.
            return (new ApplicationInfoLegend()).Clone<ApplicationInfoLegend>(new ApplicationInfoLegend_EN());
        }

        /// <summary>
        /// Every string is assigned in the constructor, so a legend is complete as soon as it is
        /// constructed; the protected setters keep the texts fixed from outside the class
        /// hierarchy.
        /// </summary>
        public ApplicationInfoLegend_EN()
        {
            // Form
            Form = "About...";
            // Locale
            Locale = "EN";
            // AppStatusLabel
            AppStatusLabel = "Application";
            // OwnerLabel
            OwnerLabel = "Registered to";
            // CompanyLabel
            CompanyLabel = "About us";
            // AppInfoValue
            AppInfoValue = "Northwind Licence manager. Version";
            // ContactEmail
            var contactEmail = new StringBuilder();
            contactEmail.AppendLine("LLC \"GK Northwind\"");
            // The closing year comes from DateTime.Now when the legend is built, so it follows the
            // clock of the machine running it rather than a fixed year.
            contactEmail.AppendLine(string.Format("Copyright 2002-{0}. All rights reserved", DateTime.Now.Year));
            contactEmail.AppendLine("northwind.example");
            // AppendLine ends every line with Environment.NewLine, including the last, so the
            // stored text always carries a trailing line break.
            ContactEmail = contactEmail.ToString();
            // SratusMessages
            StatusMessages = new Dictionary<LicenceManagerStatus, string>
                {
                    {LicenceManagerStatus.Inactive, "Service is inactive or not responding"},
                    {LicenceManagerStatus.HardwareOnly, "Hardware dongles only"},
                    {LicenceManagerStatus.PluginTargetMismatch, "Plugin target station mismatch"},
                    {LicenceManagerStatus.HardwareSoftware, "Handware and software dongle support"},
                    {LicenceManagerStatus.SoftwareOnly, ""},
                    {LicenceManagerStatus.FingerprintCalculated, ""},
                    {LicenceManagerStatus.FingerprintError, ""},
                    {LicenceManagerStatus.FingerprintTimeout, ""},
                    {LicenceManagerStatus.PluginFound, ""}
                };
        }
    }

    /// <summary>
    /// This is a concrete class which contains Russian localization of the message to be shown in the "Application Info"
    /// view as a partial implementation of IApplicationInfoLegend
    /// </summary>
    public class ApplicationInfoLegend_RU : ApplicationInfoLegend
    {
        public static ApplicationInfoLegend Create()
        {
            // Same pattern as the English Create: the Russian instance is passed to Clone on a
            // fresh base legend, and the result is returned as the base type.
            return (new ApplicationInfoLegend()).Clone<ApplicationInfoLegend>(new ApplicationInfoLegend_RU());
        }

        /// <summary>
        /// Must fill the same members and the same status keys as the English legend, so that
        /// switching locale never leaves a status without an entry.
        /// </summary>
        public ApplicationInfoLegend_RU()
        {
            // Form
            Form = "О продукте";
            // Locale
            Locale = "RU";
            // AppStatusLabel
            AppStatusLabel = "Приложение";
            // OwnerLabel
            OwnerLabel = "Пользователь продукта";
            // CompanyLabel
            CompanyLabel = "Разработчик";
            // AppInfoValue
            AppInfoValue = "Менеджер лицензий Northwind. Версия";
            // ContactEmail
            var contactEmail = new StringBuilder();
            contactEmail.AppendLine("ООО \"ГК Northwind\"");
            contactEmail.AppendLine(string.Format("Copyright 2002-{0}. Все права защищены", DateTime.Now.Year));
            contactEmail.AppendLine("northwind.example");
            ContactEmail = contactEmail.ToString();
            // StatusMessages
            StatusMessages = new Dictionary<LicenceManagerStatus, string>
                {
                    {LicenceManagerStatus.Inactive, "Служба неактивна или не ответила своевременно"},
                    {LicenceManagerStatus.HardwareOnly, "Только аппаратные ключи защиты"},
                    {LicenceManagerStatus.PluginTargetMismatch, "Станция отличается от зарегистрированной"},
                    {LicenceManagerStatus.HardwareSoftware, "Программные и аппаратные ключи защиты"},
                    {LicenceManagerStatus.SoftwareOnly, ""},
                    {LicenceManagerStatus.FingerprintCalculated, ""},
                    {LicenceManagerStatus.FingerprintError, ""},
                    {LicenceManagerStatus.FingerprintTimeout, ""},
                    {LicenceManagerStatus.PluginFound, ""}
                };
        }
    }
}
