/*
 * Defines the top-level captions of the station registration wizard: form title, locale code,
 * header, station name placeholder and button texts, plus the alias tab, result tab and
 * application updater legends held through interface-typed members. The English and Russian
 * subclasses fill every property in their constructors and build the nested legends through the
 * matching localized Create factories. The wizard's own Create passes a localized instance through
 * Clone and returns it typed as the base class.
 */
namespace ManagerUI.PresentationLayer
{
    using System.Runtime.Serialization;

    using ManagerUI.Common;

    /// <summary>
    /// The known types let the data-contract serializer resolve the concrete classes stored behind
    /// the three interface-typed members.
    /// </summary>
    [DataContract]
    [KnownType(typeof(RegisterStationResultTabLegend))]
    [KnownType(typeof(RegisterStationAliasTabLegend))]
    [KnownType(typeof(ApplicationUpdaterLegend))]
    public class RegisterStationWizardLegend : IRegisterStationWizardLegend
    {
      [DataMember]
      public string Form 
      {
        get; 
        protected set;
      }

      [DataMember]
      public string Locale
      {
        get; 
        protected set; 
      }

      [DataMember]
      public string Header
      {
        get;
        protected set;
      }

      /// <summary>
      /// StationName alone has a public setter, so code outside this hierarchy can replace the
      /// placeholder assigned by the localized constructors.
      /// </summary>
      [DataMember]
      public string StationName
      {
        get;
        set;
      }

      [DataMember]
      public string cancelButton
      {
        get;
        protected set;
      }

      [DataMember]
      public string acceptButton
      {
        get;
        protected set;
      }

      [DataMember]
      public string doneButton
      {
        get;
        protected set;
      }

      [DataMember]
      public IRegisterStationAliasTabLegend AliasTabLegend
      {
        get;
        protected set;
      }

      [DataMember]
      public IRegisterStationResultTabLegend ResultTabLegend
      {
        get;
        protected set;
      }

      [DataMember]
      public IApplicationUpdaterLegend ApplicationUpdater
      {
        get;
        protected set;
      }
    }

    public class RegisterStationWizardLegend_EN : RegisterStationWizardLegend
    {

      public static RegisterStationWizardLegend Create()
      {
        return new RegisterStationWizardLegend().Clone<RegisterStationWizardLegend>(new RegisterStationWizardLegend_EN());
      }

      public RegisterStationWizardLegend_EN()
      {
        Form = "Register station wizard";
        // Locale holds a short language code: EN here and RU in the Russian subclass.
        Locale = "EN";

        StationName = "[Undefined]";

        Header = "Register station";

        cancelButton = "Cancel";
        acceptButton = "Register";
        doneButton = "Finish";

        // The alias and result legends come from their Create factories, which return the base
        // legend types listed as known types above.
        AliasTabLegend = RegisterStationAliasTabLegend_EN.Create();
        ResultTabLegend = RegisterStationResultTabLegend_EN.Create();
        ApplicationUpdater = ApplicationUpdaterLegend_EN.Create();
      }
    }

    public class RegisterStationWizardLegend_RU : RegisterStationWizardLegend
    {
      public static RegisterStationWizardLegend Create()
      {
        return new RegisterStationWizardLegend().Clone<RegisterStationWizardLegend>(new RegisterStationWizardLegend_RU());
      }

      public RegisterStationWizardLegend_RU()
      {
        Form = "Мастер регистрации станции";
        Locale = "RU";

        StationName = "[Имя не определено]";

        Header = "Регистрация станции";

        cancelButton = "Отмена";
        acceptButton = "Зарегистрировать";
        doneButton = "Завершить";

        AliasTabLegend = RegisterStationAliasTabLegend_RU.Create();
        ResultTabLegend = RegisterStationResultTabLegend_RU.Create();
        ApplicationUpdater = ApplicationUpdaterLegend_RU.Create();
      }
    }
}
