/*
 * Runs each action on the thread pool with Task.Run and joins them with Task.WhenAll; Execute
 * blocks until all have finished.
 */
using System;
using System.Threading.Tasks;

namespace Meldemex.Core.Threading
{
    public class ParallelTaskProcessor : IParallelTaskProcessor
    {
        public Task ExecuteAsync(params Action[] actions)
        {
            if (actions == null) 
                throw new ArgumentNullException(nameof(actions));

            if (actions.Length == 0)
                return Task.WhenAll(Array.Empty<Task>());

            var tasks = new Task[actions.Length];

            for (int i = 0; i < actions.Length; i++)
                tasks[i] = Task.Run(actions[i]);

            return Task.WhenAll(tasks);
        }

        public void Execute(params Action[] actions)
        {
            // Wait rethrows any action failures wrapped in an AggregateException.
            ExecuteAsync(actions).Wait();
        }
    }
}
