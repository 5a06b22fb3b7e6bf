/*
 * Answers the current-state query by sending "/refresh" through the named pipe and returning the
 * text popped for it. It returns an empty string when PassCommand fails; the query's fields are
 * not read.
 */
using System;
using System.IO.Pipes;

using ManagerUI.Common;
using ManagerUI.Common.DataModel;
using ManagerUI.Common.Query;

using CommandPattern;
using DatatypeExtensions;

namespace ManagerUI.DomainLayer.QueryHandler
{
    public class GetCurrentStateQueryHandler : IQueryHandler<GetCurrentStateQuery, string>
    {
        private readonly INamedPipeClient _pipe;

        public GetCurrentStateQueryHandler(INamedPipeClient pipe)
        {
            if (pipe == null) throw new ArgumentNullException("pipe");
            _pipe = pipe;
        }
        public string Handle(GetCurrentStateQuery query)
        {
            var result = string.Empty;
            if(_pipe.PassCommand("/refresh")){result = _pipe.PopCommandResult("/refresh");}
            return result;
        }
    }
}
