using System;
using CommandPattern;
using DataContracts;

namespace ManagerUI.DomainLayer.QueryHandler
{
    using ManagerUI.Common;
    using ManagerUI.Common.Query;

    public class GetMachineIdQueryHandler : IQueryHandler<GetMachineIdQuery, IMachineId>
    {
        public GetMachineIdQueryHandler()
        { }

        public IMachineId Handle(GetMachineIdQuery query)
        {
            var cf = new ContextFile();
            var context = cf.load();
            // The host id is upper-cased so comparisons do not depend on the case it was saved in.
            // With no host id saved, this throws instead of returning null.
            if(context.hostid != null)
                return new MachineId(context.hostid.ToUpper());

            throw new ApplicationException("Unable to determine station fingerprint");
        }
    }
}
