/*
 * Query for a BackgroundTask installer instance, configured with an updater legend.
 */
using CommandPattern;

namespace ManagerUI.Common.Query
{
    public class GetInstallerInstanceQuery : Query<BackgroundTask>
    {
        public IApplicationUpdaterLegend Legend { get; set; }
    }
}
