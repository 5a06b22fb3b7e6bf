using CommandPattern;

namespace ManagerUI.DomainLayer.QueryHandler
{
    using ManagerUI.Common;
    using ManagerUI.Common.Query;

    public class GetLicenceManagerStatusQueryHandler : IQueryHandler<GetLicenceManagerStatusQuery, GetLicenceManagerStatusQueryResult>
    {
        public GetLicenceManagerStatusQueryResult Handle(GetLicenceManagerStatusQuery query)
        {
            // The saved context decides the status: no stored email means hardware only; any
            // stored email, even without a password, counts as hardware plus software.
            var state = new ContextFile().load();

            if (state.email == null)
                return new GetLicenceManagerStatusQueryResult {LicenceManagerStatus = LicenceManagerStatus.HardwareOnly};

            return new GetLicenceManagerStatusQueryResult { LicenceManagerStatus = LicenceManagerStatus.HardwareSoftware };
        }
    }
}
