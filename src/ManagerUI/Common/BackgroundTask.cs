using System;
using System.Threading;
using System.Threading.Tasks;

namespace ManagerUI.Common
{
    /// <summary>
    /// Work run on a pool thread. Progress goes to OnUpdate, called on that thread; Cancel is seen
    /// where PerformTask checks its token.
    /// </summary>
    public abstract class BackgroundTask
    {
        private CancellationTokenSource _cancel;

        public Action<BackgroundTaskEventArgs> OnUpdate { get; set; }

        public Task Run(object arg = null)
        {
            _cancel = new CancellationTokenSource();
            var token = _cancel.Token;
            return Task.Run(() => PerformTask(token, arg), token);
        }

        public void Cancel()
        {
            if (_cancel != null) _cancel.Cancel();
        }

        protected abstract void PerformTask(CancellationToken token, object arg = null);
    }
}
