/*
 * Runs the added tasks in the order they were added. An exception from one task stops the rest.
 */
using System.Collections.Generic;

namespace ManagerUI.PresentationLayer
{
    public class CompositeTask : ICustomTask
    {
        IList<ICustomTask> tasks = new List<ICustomTask>();

        public void Add(ICustomTask task)
        {
            tasks.Add(task);
        }

        public void Invoke()
        {
            foreach (var task in tasks)
            {
                task.Invoke();
            }
        }
    }
}
