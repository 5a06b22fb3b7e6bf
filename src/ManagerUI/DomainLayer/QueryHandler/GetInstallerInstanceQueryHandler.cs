using CommandPattern;

namespace ManagerUI.DomainLayer.QueryHandler
{
    using ManagerUI.Common;
    using ManagerUI.Common.Query;

    /// <summary>
    /// Builds a fresh updater per query from the query's Legend, handing it this handler's
    /// processors so the updater can issue its own queries and commands.
    /// </summary>
    public class GetInstallerInstanceQueryHandler : IQueryHandler<GetInstallerInstanceQuery, BackgroundTask>
    {
        readonly IQueryProcessor queryProcessor;
        readonly ICommandProcessor commandProcessor;

        public GetInstallerInstanceQueryHandler(IQueryProcessor query, ICommandProcessor command)
        {
            this.queryProcessor = query;
            this.commandProcessor = command;
        }

        public BackgroundTask Handle(GetInstallerInstanceQuery query)
        {
            return new ApplicationUpdater(
                query.Legend, 
                queryProcessor,
                commandProcessor
                );
        }
    }
}
