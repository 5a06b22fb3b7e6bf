/*
 * Russian captions for the elevated-rights prompt, built the same way as the English legend: the
 * constructor fills a template and Create passes it on.
 */
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
  public class ElevatedRightsControlLegendRu : ElevatedRightsControlLegend
  {
    /// <summary>
    /// Makes a plain ElevatedRightsControlLegend and returns what Clone gives back for this Russian
    /// template, typed as the base legend.
    /// </summary>
    public static ElevatedRightsControlLegend Create()
    {
      var newLegend      = new ElevatedRightsControlLegend();
      var legendTemplate = new ElevatedRightsControlLegendRu();

      return newLegend.Clone(legendTemplate);
    } // Create

    /// <summary>
    /// Assigns the same members as the English constructor, with Locale set to RU; CodeDescrLabel
    /// is left unset here too.
    /// </summary>
    public ElevatedRightsControlLegendRu()
    {
      Locale             = "RU";
      Form               = "Elevated rights required";
      cancelButton       = "Отмена";
      acceptButton       = "Выполнить";
      CodeLabel          = "Кодовое слово";
      FormatError        = "Формат не распознан";
      ValueError         = "Неправильное кодовое слово";
      AcceptedMessage    = "Кодовое слово принято";
      HeaderLabel        = "Пожалуйста, укажите кодовое слово";
      FooterLabel        = "";
    }
  }
}
