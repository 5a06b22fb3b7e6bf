using System;
using CommandPattern;

namespace ManagerUI.DomainLayer.QueryHandler
{
    using ManagerUI.Common;
    using ManagerUI.Common.Query;

    public class LicenceManagerQueryHandler : IQueryHandler<LicenceManagerQuery, String>
    {
        public LicenceManagerQueryHandler()
        {
        }

        public String Handle(LicenceManagerQuery query)
        {
            // Always returns an empty string whatever the query holds.
            return String.Empty;
        }
    }
}
