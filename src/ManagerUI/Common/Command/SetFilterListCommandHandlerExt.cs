/*
 * Overloads that wrap a long dongle id into a SetFilterListCommand or DeleteLicenceCommand and
 * return the handler's bool result.
 */
namespace ManagerUI.Common.Command
{
    using System.Collections.Generic;
    using CommandPattern;
    using DataModel;

    public static class SetFilterListCommandHandlerExt
    {
        public static bool Handle(this ICommandHandler<SetFilterListCommand> handler, long dongleId, IList<FilterModelBase> filters)
        {
            // The long is cast to ulong; in an unchecked context -1 becomes 18446744073709551615
            // rather than failing.
            return handler.Handle(new SetFilterListCommand { DongleId = (ulong)dongleId, FilterList = filters });
        }

        public static bool Handle(this ICommandHandler<DeleteLicenceCommand> handler, long dongleId)
        {
            return handler.Handle(new DeleteLicenceCommand { DongleId = (ulong)dongleId });
        }
    }
}
