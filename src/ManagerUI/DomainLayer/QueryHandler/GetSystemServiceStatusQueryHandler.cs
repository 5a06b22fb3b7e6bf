using CommandPattern;
using ManagerUI.Common;
using ManagerUI.Common.Query;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class GetSystemServiceStatusQueryHandler : IQueryHandler<GetSystemServiceStatusQuery, ISystemServiceStatus>
    {
        private readonly ISystemService svc;

        public GetSystemServiceStatusQueryHandler(ISystemService svc)
        {
            this.svc = svc;
        }
        public ISystemServiceStatus Handle(GetSystemServiceStatusQuery req)
        {
            // The service object is returned as its own status; no snapshot is taken.
            return svc;
        }
    }
}
