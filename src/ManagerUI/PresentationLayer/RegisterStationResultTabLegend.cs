/*
 * Defines the captions for the result tab of the station registration wizard, plus Russian and
 * English subclasses for both the result and alias tabs. Each localized constructor assigns every
 * property of its base class through the protected setters. Each static Create builds a fresh base
 * instance, calls Clone on it with a new localized instance as the argument, and returns the
 * result typed as the base class rather than the localized subclass.
 */
namespace ManagerUI.PresentationLayer
{
    using System.Runtime.Serialization;

    using ManagerUI.Common;

    [DataContract]
    public class RegisterStationResultTabLegend : IRegisterStationResultTabLegend
    {
        /// <summary>
        /// The three footer variants hold the default text and the texts for a successful and for a
        /// failed registration.
        /// </summary>
        [DataMember]
        public string FooterDefaultLabel 
        {
          get;
          protected set;
        }

        [DataMember]
        public string FooterOnSuccessLabel 
        {
          get;
          protected set;
        }

        [DataMember]
        public string FooterOnFailureLabel 
        {
          get;
          protected set;
        }

        [DataMember]
        public string CommentLabel 
        {
          get;
          protected set;
        }

        /// <summary>
        /// Done and Failure are short status words, separate from the longer footer messages.
        /// </summary>
        [DataMember]
        public string Done 
        {
          get;
          protected set;
        }
        
        [DataMember]
        public string Failure 
        {
          get;
          protected set;
        }

        /// <summary>
        /// StationRegistered, PluginCreated and PluginRegistered name the three registration steps,
        /// in the order the localized constructors list them.
        /// </summary>
        [DataMember]
        public string StationRegistered
        {
          get;
          protected set;
        }

        [DataMember]
        public string PluginCreated
        {
          get;
          protected set;
        }

        [DataMember]
        public string PluginRegistered
        {
          get;
          protected set;
        }

    }

    public class RegisterStationResultTabLegend_RU : RegisterStationResultTabLegend
    {
      public static RegisterStationResultTabLegend Create()
      {
        // The localized instance is passed as the argument, and the declared return type is the
        // base class, which is the type the wizard legend lists among its known data-contract
        // types; the localized subclass is not listed there.
        return new RegisterStationResultTabLegend().Clone<RegisterStationResultTabLegend>(new RegisterStationResultTabLegend_RU());
      }

      public RegisterStationResultTabLegend_RU()
      {
        // All nine properties are assigned here, so no caption of the Russian result tab is left
        // null.
        FooterDefaultLabel = "После успешной регистрации станции и установки обновления необходимо перезапустить менеджер лицензий";

        // The embedded \n splits each outcome message over two lines.
        FooterOnFailureLabel = "В процессе регистрации рабочей станции возникла ошибка! \nПожалуйста, обратитесь к администратору";
        FooterOnSuccessLabel = "Рабочая станция успешно зарегистрирована. \nПожалуйста, перезапустите менеджер лицензий";

        Done = "Завершено";
        Failure = "Ошибка";

        CommentLabel = "Регистрация может занять некоторое время";

        StationRegistered = "Регистрация рабочей станции";
        PluginCreated = "Формирование плагина";
        PluginRegistered = "Установка обновления на рабочую станцию";
      }
    }

    public class RegisterStationAliasTabLegend_RU : RegisterStationAliasTabLegend
    {
      public static RegisterStationAliasTabLegend Create()
      {
        return new RegisterStationAliasTabLegend().Clone<RegisterStationAliasTabLegend>(new RegisterStationAliasTabLegend_RU());
      }

      public RegisterStationAliasTabLegend_RU()
      {
        // All four alias-tab captions are assigned, covering every property of the base class.
        FooterLabel = "После регистрации рабочей станции добавится возможность работы с программными ключами";

        CheckBoxLabel = "Использовать значение по умолчанию";
        CommentLabel = "Введите удобное название для идентификации станции или оставьте название по умолчанию";
        AliasLabel = "Псевдоним";

      }
    }

    public class RegisterStationResultTabLegend_EN : RegisterStationResultTabLegend
    {
      public static RegisterStationResultTabLegend Create()
      {
        // Same construction as the Russian factory, with the English subclass as the argument.
        return new RegisterStationResultTabLegend().Clone<RegisterStationResultTabLegend>(new RegisterStationResultTabLegend_EN());
      }

      public RegisterStationResultTabLegend_EN()
      {
        FooterDefaultLabel = "Please, restart the application after the update";

        FooterOnFailureLabel = "Unable to register workstation, \nplease contact local system administrator";
        FooterOnSuccessLabel = "Workstation was successfully registered, \nplease restart the application";

        Done = "Done";
        Failure = "Failure";

        CommentLabel = "Operation may take a while";

        StationRegistered = "Registering station";
        PluginCreated = "Building the application extention plug-in";
        PluginRegistered = "Installing update";
      }
    }

    public class RegisterStationAliasTabLegend_EN : RegisterStationAliasTabLegend
    {
      public static RegisterStationAliasTabLegend Create()
      {
        return new RegisterStationAliasTabLegend().Clone<RegisterStationAliasTabLegend>(new RegisterStationAliasTabLegend_EN());
      }

      public RegisterStationAliasTabLegend_EN()
      {
        FooterLabel = "Resistration step is necessary to unlock software key support";

        CheckBoxLabel = "Use default value";
        CommentLabel = "Please, specify a custom moniker for the workstation, \n or use a default value";
        AliasLabel = "Station alias";

      }
    }
}
