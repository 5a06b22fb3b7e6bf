using CommandPattern;
using DataContracts;
using ManagerUI.Common;
using ManagerUI.Common.Query;
using System.Windows.Forms;

namespace ManagerUI.DomainLayer.QueryHandler
{
    /// <summary>
    /// Caches credentials in the shared application state and asks the inner getter only while the
    /// cached ones are missing or invalid.
    /// </summary>
    public class ObserverGetOwnerCredentialsQueryHandler : IQueryHandler<GetOwnerCredentialsQuery, IOwnerCredentials>
    {
        private readonly IQueryHandler<GetOwnerCredentialsQuery, IOwnerCredentials> _getter;
        private readonly ApplicationState _state;

        public ObserverGetOwnerCredentialsQueryHandler(ApplicationState state, IQueryHandler<GetOwnerCredentialsQuery, IOwnerCredentials> getter)
        {
            _getter = getter;
            _state = state;
        }

        public IOwnerCredentials Handle(GetOwnerCredentialsQuery query)
        {
            if(_state.OwnerCredentials == null || !_state.OwnerCredentials.IsValid())
            {
                var credentials = _getter.Handle(query);
                // Invalid results are dropped, so the previous (possibly null) state value is
                // returned and the next call asks again.
                if(credentials != null && credentials.IsValid())
                {
                    _state.OwnerCredentials = credentials;
                }
            }

            return _state.OwnerCredentials;
        }
    }
}
