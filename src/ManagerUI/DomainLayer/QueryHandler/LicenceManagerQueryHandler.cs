using System;
using CommandPattern;

namespace ManagerUI.DomainLayer.QueryHandler
{
    using ManagerUI.Common;
    using ManagerUI.Common.Query;

    public class LicenceManagerQueryHandler : IQueryHandler<LicenceManagerQuery, String>
    {
        private readonly INamedPipeClient _pipe;

        public LicenceManagerQueryHandler(INamedPipeClient pipe)
        {
            _pipe = pipe;
        }

        public String Handle(LicenceManagerQuery query)
        {
            _pipe.PassCommand(query.QueryLine);
            return _pipe.PopCommandResult(query.QueryLine);
        }
    }
}
