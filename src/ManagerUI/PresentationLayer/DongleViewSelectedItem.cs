/*
 * Mutable record pairing a dongle id with a product id and product name.
 */
namespace ManagerUI.PresentationLayer
{
  public class DongleViewSelectedItem
  {
    public long DongleId { get; set; }
    public long ProductId { get; set; }
    public string ProductName { get; set; }
  } // DongleViewSelectedItem
}
