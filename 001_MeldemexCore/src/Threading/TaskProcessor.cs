/*
 * Puts Task.Run, continuations and blocking waits behind ITaskProcessor. Each synchronous method
 * blocks on its asynchronous counterpart or on the given task.
 */
using System;
using System.Threading.Tasks;

namespace Meldemex.Core.Threading
{
    public class TaskProcessor : ITaskProcessor
    {
        public Task ExecuteAsync(Action action)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));

            return Task.Run(action);
        }

        public void Execute(Action action)
        {
            ExecuteAsync(action).Wait();
        }

        public Task<T> ExecuteAsync<T>(Func<T> action)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));

            return Task.Run(action);
        }

        public T Execute<T>(Func<T> action)
        {
            // Result blocks and rethrows any failure wrapped in an AggregateException.
            return ExecuteAsync(action).Result;
        }

        public Task ContinueWith(Task task, Action<Task> action)
        {
            // With default options the continuation runs however the task ends, whether it
            // completes, faults or is cancelled.
            return task.ContinueWith(action);
        }

        public Task<T> ContinueWith<T>(Task<T> task, Func<Task<T>, T> action)
        {
            return task.ContinueWith(action);
        }

        public void Wait(Task task)
        {
            task.Wait();
        }

        public T Wait<T>(Task<T> task)
        {
            // Blocks like Wait and returns the value; a failure surfaces as an AggregateException.
            return task.Result;
        }

        public void WaitAll(Task[] tasks)
        {
            Task.WaitAll(tasks);
        }
    }
}
