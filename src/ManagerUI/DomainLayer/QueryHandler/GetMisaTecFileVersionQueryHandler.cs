using CommandPattern;
using System.Diagnostics;
using ManagerUI.Common;
using ManagerUI.Common.Query;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class GetMisaTecFileVersionQueryHandler : IQueryHandler<GetMisaTecFileVersionQuery, FileVersionInfo>
    {
        public FileVersionInfo Handle(GetMisaTecFileVersionQuery req)
        {
            // Always returns null, so callers must handle a missing version.
            return null;
        }
    }
}
