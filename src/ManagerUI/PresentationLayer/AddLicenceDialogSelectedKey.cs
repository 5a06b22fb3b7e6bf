/*
 * Mutable reference wrapper around one long Value.
 */
namespace ManagerUI.PresentationLayer
{
  public class AddLicenceDialogSelectedKey
  {
    public long Value { get; set; }
  } // AddLicenceDialogSelectedKey
}
