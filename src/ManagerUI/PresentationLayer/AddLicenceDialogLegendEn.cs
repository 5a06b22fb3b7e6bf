/*
 * English captions for the add-licence dialog: the constructor fills a template, and Create turns
 * it into the legend callers use.
 */
using ManagerUI.Common;

namespace ManagerUI.PresentationLayer
{
  public class AddLicenceDialogLegendEn : AddLicenceDialogLegend
  {
    /// <summary>
    /// Makes a plain AddLicenceDialogLegend and returns what Clone gives back when handed this
    /// English template, so the declared result type is the base legend, not this subclass.
    /// </summary>
    public static AddLicenceDialogLegend Create()
    {
      var newLegend      = new AddLicenceDialogLegend();
      var legendTemplate = new AddLicenceDialogLegendEn();

      return newLegend.Clone(legendTemplate);
    } // Create

    /// <summary>
    /// Sets the inherited captions together with the two added by AddLicenceDialogLegend, whose
    /// setters are protected, so a subclass constructor like this is where those texts are given.
    /// </summary>
    public AddLicenceDialogLegendEn()
    {
      Form               = "Add licence";
      Locale             = "EN";
      HeaderLabel        = "TODO: add label";
      HeaderSuccess      = "TODO: add label";
      ProductCodeLabel   = "Product code";
      UserIdLabel        = "Login";
      StationIdLabel     = "Station Id";
      acceptButton       = "Create";
      cancelButton       = "Cancel";
      Done               = "Finish";
      ErrorName          = "Error" ;
      DongleLabel        = "Dongle Id";
      DateFromLabel      = "Activate from";
    }
  } // AddLicenceDialogLegendEn
}
