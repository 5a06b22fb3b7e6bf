/*
 * Russian captions for the add-licence dialog: the constructor fills a template with the same
 * members as the English legend, and Create hands that template on to the base legend type.
 */
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
  // Russian
  public class AddLicenceDialogLegendRu : AddLicenceDialogLegend
  {
    /// <summary>
    /// Makes a plain AddLicenceDialogLegend and returns what Clone gives back for this Russian
    /// template, keeping the declared result type the base legend.
    /// </summary>
    public static AddLicenceDialogLegend Create()
    {
      var newLegend      = new AddLicenceDialogLegend();
      var legendTemplate = new AddLicenceDialogLegendRu();

      return newLegend.Clone(legendTemplate);
    } // Create

    /// <summary>
    /// Fills the same members as the English constructor so that both locales supply every caption;
    /// Locale is set to RU here.
    /// </summary>
    public AddLicenceDialogLegendRu()
    {
      Form               = "Активация лицензии";
      Locale             = "RU";
      HeaderLabel        = "Для активации лицензии, пожалуйста, введите активационный код";
      HeaderSuccess      = "Лицензия успешно добавлена, обновите ключ на рабочей станции для применения изменений";
      ProductCodeLabel   = "Код активации";
      UserIdLabel        = "Логин";
      StationIdLabel     = "Станция";
      acceptButton       = "Активировать";
      cancelButton       = "Отменить";
      Done               = "Завершить";
      ErrorName          = "Ошибка";
      DongleLabel        = "Ключ";
      DateFromLabel      = "С какого числа";
    }
  } // AddLicenceDialogLegendRu
}
