/*
 * Decorates a task so that a callback runs after it. If the task throws, the callback is skipped.
 */
using System;

namespace ManagerUI.PresentationLayer
{
    public class CallbackTask : ICustomTask
    {
        private readonly ICustomTask task;
        private readonly Action callback;

        public CallbackTask(ICustomTask task, Action callback)
        {
            this.task = task;
            this.callback = callback;
        }

        public void Invoke()
        {
            task.Invoke();
            callback();
        }
    }
}
