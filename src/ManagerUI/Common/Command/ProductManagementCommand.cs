/*
 * Product-level commands extend dongle commands with a ProductId and render themselves as slash
 * command strings through ToString.
 */
namespace ManagerUI.Common.Command
{
    public abstract class ProductManagementCommand : DongleManagementCommand
    {
        public long ProductId { get; set; }
    }

    /// <summary>
    /// Force disconnect all users from product
    /// </summary>
    public class DisconnectAllCommand : ProductManagementCommand
    {
        public override string ToString()
        {
            // DongleId 7 and ProductId 3 give "/disconnect_all 7 3".
            return "/disconnect_all " + DongleId + " " + ProductId;
        }
    }

    /// <summary>
    /// Force disconnect specific <see cref="User"/> from product
    /// </summary>
    public class DisconnectUserCommand : ProductManagementCommand
    {
        public string Domain { get; set; }
        public string UserName { get; set; }
        public string IpAddress { get; set; }

        public override string ToString()
        {
            // Fields follow in the order dongle, product, user name, domain, IP, which is not the
            // property order. A null field concatenates as an empty string, leaving two spaces
            // side by side.
            return "/disconnect_user " + DongleId + " " + ProductId + " " + UserName + " " + Domain + " " + IpAddress;
        }
    }
}
