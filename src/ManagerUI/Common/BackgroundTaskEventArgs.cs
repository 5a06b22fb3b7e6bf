using System;

namespace ManagerUI.Common
{
    /// <summary>
    /// A progress report of a BackgroundTask: its text, and the exception when the step failed.
    /// </summary>
    public class BackgroundTaskEventArgs : EventArgs
    {
        public string State { get; set; }
        public Exception Error { get; set; }
    }

    public class StationRegisteredEventArgs : BackgroundTaskEventArgs
    {
    }

    public class PluginBuildEventArgs : BackgroundTaskEventArgs
    {
    }

    public class PluginInstalledEventArgs : BackgroundTaskEventArgs
    {
    }
}
