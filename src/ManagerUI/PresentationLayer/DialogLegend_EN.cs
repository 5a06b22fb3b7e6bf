/*
 * English values for DialogLegend, set in the constructor; unlike the other localized legends it
 * offers no Create factory.
 */
namespace ManagerUI.PresentationLayer
{
  public class DialogLegend_EN : DialogLegend
  {
    public DialogLegend_EN()
    {
      Locale           = "EN";
      acceptButton     = "Accept";
      cancelButton     = "Cancel";
      Form             = "";
    }
  } // DialogLegend_EN
} // ManagerUI.PresentationLayer
