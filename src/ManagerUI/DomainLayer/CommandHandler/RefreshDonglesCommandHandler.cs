using System;
using System.Collections.Generic;
using CommandPattern;
using ManagerUI.Common;
using ManagerUI.Common.Command;
using ManagerUI.Common.Query;

namespace ManagerUI.DomainLayer.CommandHandler
{
    /// <summary>
    /// Reads the keys from the licence manager and puts them into the application state, which
    /// tells the main view.
    /// </summary>
    public class RefreshDonglesCommandHandler : ICommandHandler<RefreshDonglesCommand>
    {
        private readonly IQueryHandler<GetDongleStateQuery, IList<IDongleModel>> _dongles;
        private readonly ApplicationState _state;

        public RefreshDonglesCommandHandler(IQueryHandler<GetDongleStateQuery, IList<IDongleModel>> dongles, ApplicationState state)
        {
            if (dongles == null) throw new ArgumentNullException("dongles");
            if (state == null) throw new ArgumentNullException("state");
            _dongles = dongles;
            _state = state;
        }

        public bool Handle(RefreshDonglesCommand command)
        {
            _state.Dongles = _dongles.Handle(new GetDongleStateQuery { ForceUpdate = command.ForceUpdate });
            return true;
        }
    }
}
