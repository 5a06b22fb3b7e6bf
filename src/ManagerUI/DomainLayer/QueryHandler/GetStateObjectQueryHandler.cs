using CommandPattern;
using ManagerUI.Common;
using ManagerUI.Common.Query;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class GetStateObjectQueryHandler : IQueryHandler<GetStateObjectQuery, IStateObject>
    {
        private readonly ApplicationState state;
        public GetStateObjectQueryHandler(ApplicationState state)
        {
            this.state = state;
        }
        public IStateObject Handle(GetStateObjectQuery query)
        {
            // Returns the shared state instance itself, so changes made through it affect every
            // holder.
            return state;
        }
    }
}
