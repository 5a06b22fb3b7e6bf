/*
 * Decorates a task so it runs only if cancellation has not yet been requested.
 */
using System.Threading;

namespace ManagerUI.PresentationLayer
{
    public class CancelableTask : ICustomTask
    {
        private readonly ICustomTask task;
        private readonly CancellationToken token;

        public CancelableTask(ICustomTask task, CancellationToken token)
        {
            this.task = task;
            this.token = token;
        }

        public void Invoke()
        {
            // Checked once, so a cancellation requested after this point does not stop the running
            // task.
            if (!token.IsCancellationRequested)
            {
                task.Invoke();
            }
        }
    }
}
