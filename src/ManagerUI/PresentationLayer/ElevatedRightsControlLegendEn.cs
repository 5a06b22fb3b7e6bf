/*
 * English captions for the elevated-rights prompt: the constructor fills a template and Create
 * passes it to Clone on a base-type instance.
 */
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
  public class ElevatedRightsControlLegendEn : ElevatedRightsControlLegend
  {
    /// <summary>
    /// Makes a plain ElevatedRightsControlLegend and returns what Clone gives back for this
    /// template, so callers get the declared base type.
    /// </summary>
    public static ElevatedRightsControlLegend Create()
    {
      var newLegend      = new ElevatedRightsControlLegend();
      var legendTemplate = new ElevatedRightsControlLegendEn();

      return newLegend.Clone(legendTemplate);
    } // Create

    /// <summary>
    /// Assigns each caption except CodeDescrLabel, which is left unset by this constructor.
    /// </summary>
    public ElevatedRightsControlLegendEn()
    {
      Locale             = "EN";
      Form               = "Elevated rights required";
      cancelButton       = "Cancel";
      acceptButton       = "Proceed";
      CodeLabel          = "Codeword";
      FormatError        = "Unexpected format";
      ValueError         = "Codeword not accepted";
      AcceptedMessage    = "Codeword accepted";
      HeaderLabel        = "Please, insert codeword";
      FooterLabel        = "";
    }
  }
}
