/*
 * Dongle-level commands share one DongleId. The five concrete classes add no data, so the
 * command's type alone tells the handler which operation to run on that dongle.
 */
namespace ManagerUI.Common.Command
{
    public abstract class DongleManagementCommand : LicenceManagerCommand
    {
        public ulong DongleId { get; set; }
    }

    public class LoadDongleCommand : DongleManagementCommand
    { }

    public class UnloadDongleCommand : DongleManagementCommand
    { }

    public class FetchLicenceCommand : DongleManagementCommand
    { }

    public class DeleteLicenceCommand : DongleManagementCommand
    { }

    public class ExtendLeaseCommand : DongleManagementCommand
    { }
}
