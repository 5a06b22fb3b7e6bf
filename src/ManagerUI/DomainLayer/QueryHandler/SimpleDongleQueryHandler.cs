using System.Collections.Generic;
using CommandPattern;
using ManagerUI.Common;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class SimpleDongleQueryHandler : IQueryHandler<GetDongleListQuery, IEnumerable<IDongleModel>>
    {
        private readonly ApplicationState state;
        public SimpleDongleQueryHandler(ApplicationState state)
        {
            this.state = state;
        }
        public IEnumerable<IDongleModel> Handle(GetDongleListQuery query)
        {
            // Returns the live collection from application state, not a copy.
            return state.Dongles;
        }
    }
}
