using System;
using System.Threading;
using ManagerUI.Common;

namespace ManagerUI.DomainLayer
{
    /// <summary>
    /// Sends three status updates about 10 seconds apart, roughly 30 seconds in all.
    /// </summary>
    public class SampleUpdater : BackgroundTask
    {
        protected override void PerformTask(CancellationToken token, object arg = null)
        {
            // Checked before any work so no step runs without a listener.
            if (OnUpdate == null) {
                throw new ArgumentNullException("OnUpdate");
            }

            Array.ForEach(new Action[] {
                (() => {
                    Thread.Sleep(10000);
                    OnUpdate(new StationRegisteredEventArgs() { State = "All done.\n" });
                }),
                (() => {
                    Thread.Sleep(10000);
                    OnUpdate(new PluginBuildEventArgs() { State = "All done.\n" });
                }),
                (() => {
                    Thread.Sleep(10000);
                    OnUpdate(new PluginInstalledEventArgs() { State = "All done.\n" });
                }),
            }, t => {
                // Cancellation is seen only between steps, so a cancel can still wait out the
                // current 10-second sleep.
                token.ThrowIfCancellationRequested();
                t();
            });
        }
    }
}
