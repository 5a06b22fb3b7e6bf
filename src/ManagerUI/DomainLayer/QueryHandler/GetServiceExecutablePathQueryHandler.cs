using CommandPattern;
using ManagerUI.Common;
using System.IO;
using System.Reflection;
using ManagerUI.Common.Query;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class GetServiceExecutablePathQueryHandler : IQueryHandler<GetServiceExecutablePathQuery, string>
    {
        private readonly ISystemService _service;

        public GetServiceExecutablePathQueryHandler(ISystemService service)
        {
            _service = service;
        }

        public string Handle(GetServiceExecutablePathQuery query)
        {
            // The licence-manager service's executable.
            return _service.Path;
        }
    }
}
