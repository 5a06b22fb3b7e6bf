using CommandPattern;
using ManagerUI.Common;
using System.IO;
using System.Reflection;
using ManagerUI.Common.Query;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class GetServiceExecutablePathQueryHandler : IQueryHandler<GetServiceExecutablePathQuery, string>
    {
        public string Handle(GetServiceExecutablePathQuery query)
        {
            // Directory of this assembly's file, used as the service executable's folder.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }
    }
}
