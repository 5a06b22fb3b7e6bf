using System;
using System.Threading;
using CommandPattern;
using CommandPattern.Commands;
using DataImpl;
using ManagerUI.Common;
using ManagerUI.Common.Query;

namespace ManagerUI.DomainLayer
{
    /// <summary>
    /// Registers this station under the argument's alias and installs its protected plug-in:
    /// station info, registration, plug-in build, install. Each step's outcome is reported with the
    /// legend's texts (the station info in a plain BackgroundTaskEventArgs); the first failing step
    /// ends the task.
    /// </summary>
    public class ApplicationUpdater : BackgroundTask
    {
        private readonly IApplicationUpdaterLegend _legend;
        private readonly IQueryProcessor _query;
        private readonly ICommandProcessor _command;

        public ApplicationUpdater(IApplicationUpdaterLegend legend, IQueryProcessor query, ICommandProcessor command)
        {
            if (legend == null) throw new ArgumentNullException("legend");
            if (query == null) throw new ArgumentNullException("query");
            if (command == null) throw new ArgumentNullException("command");
            _legend = legend;
            _query = query;
            _command = command;
        }

        protected override void PerformTask(CancellationToken token, object arg = null)
        {
            if (OnUpdate == null) throw new ArgumentNullException("OnUpdate");

            var station = new Workstation { Alias = arg as string };
            if (!Step(token, _legend.StationInfo, new BackgroundTaskEventArgs(), () =>
                {
                    station.StationInfo = _query.Process(new GetStationInfoQuery());
                    station.Fingerprint = _query.Process(new GetMachineIdQuery()).Value;
                    return station.StationInfo != null;
                })) return;
            if (!Step(token, _legend.RegisterStation, new StationRegisteredEventArgs(),
                () => _command.Process(new RegisterWorkstationCommand { Station = station }))) return;
            // The command's handler also installs what it built (service stop, files, start), so
            // the install step reports that outcome.
            if (!Step(token, _legend.BuildPlugin, new PluginBuildEventArgs(),
                () => _command.Process(new BuildProtectedDllCommand()))) return;
            Step(token, _legend.InstallUpdate, new PluginInstalledEventArgs(), () => true);
        }

        private bool Step(CancellationToken token, string text, BackgroundTaskEventArgs outcome, Func<bool> step)
        {
            token.ThrowIfCancellationRequested();
            try
            {
                if (!step()) outcome.Error = new ApplicationException(_legend.Error);
            }
            catch (Exception ex)
            {
                outcome.Error = ex;
            }
            outcome.State = text + ": " + (outcome.Error == null ? _legend.Success
                : outcome.Error.Message == _legend.Error ? _legend.Error : _legend.Error + ": " + outcome.Error.Message);
            OnUpdate(outcome);
            return outcome.Error == null;
        }
    }
}
