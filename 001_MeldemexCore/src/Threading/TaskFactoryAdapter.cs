/*
 * Instance wrappers over TaskFactory, Task and CancellationTokenSource, so callers depend on
 * ITaskFactoryAdapter instead of static task APIs. Every method forwards directly to the matching
 * framework call and adds no behavior of its own.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Meldemex.Core.Threading
{
    public class TaskFactoryAdapter : ITaskFactoryAdapter
    {
        /// <summary>
        /// A TaskFactory created without a scheduler uses the current TaskScheduler at each
        /// StartNew call, unlike Task.Run, which always uses the default pool scheduler.
        /// </summary>
        private readonly TaskFactory factory = new TaskFactory();

        public CancellationTokenSource CreateCancellationTokenSource()
        {
            return new CancellationTokenSource();
        }

        public CancellationTokenSource CreateCancellationTokenSource(int millisecondsDelay)
        {
            // The returned source cancels its own token once the delay has elapsed.
            return new CancellationTokenSource(millisecondsDelay);
        }

        public Task Run(Action action)
        {
            return factory.StartNew(action);
        }

        public Task<T> Run<T>(Func<T> func)
        {
            // StartNew does not unwrap a Func that returns a Task, so such a call yields a nested
            // task.
            return factory.StartNew(func);
        }

        public Task Run(Action action, CancellationToken cancellationToken)
        {
            // The token only prevents a task that has not started yet; a running action must check
            // the token itself.
            return factory.StartNew(action, cancellationToken);
        }

        public Task<T> Run<T>(Func<T> func, CancellationToken cancellationToken)
        {
            return factory.StartNew(func, cancellationToken);
        }

        public void Wait(Task task)
        {
            task.Wait();
        }

        public bool Wait(Task task, int milliseconds)
        {
            // Returns false on timeout, and the task keeps running.
            return task.Wait(milliseconds);
        }

        public void WaitAll(Task[] tasks)
        {
            Task.WaitAll(tasks);
        }

        public bool WaitAll(Task[] tasks, int milliseconds)
        {
            return Task.WaitAll(tasks, milliseconds);
        }

        public void Wait(Task task, CancellationToken cancellationToken)
        {
            // Throws OperationCanceledException when the token is cancelled, which stops the wait
            // but not the task.
            task.Wait(cancellationToken);
        }

        public bool Wait(Task task, int milliseconds, CancellationToken cancellationToken)
        {
            return task.Wait(milliseconds, cancellationToken);
        }

        public void WaitAll(Task[] tasks, CancellationToken cancellationToken)
        {
            Task.WaitAll(tasks, cancellationToken);
        }

        public bool WaitAll(Task[] tasks, int milliseconds, CancellationToken cancellationToken)
        {
            return Task.WaitAll(tasks, milliseconds, cancellationToken);
        }

        public Task<Task> WhenAny(Task[] tasks)
        {
            // The result is the first task to finish, not its value; a faulted winner does not
            // make this task throw.
            return Task.WhenAny(tasks);
        }

        public Task<Task<T>> WhenAny<T>(Task<T>[] tasks)
        {
            return Task.WhenAny(tasks);
        }

        public Task WhenAll(Task[] tasks)
        {
            return Task.WhenAll(tasks);
        }

        public Task<T[]> WhenAll<T>(Task<T>[] tasks)
        {
            return Task.WhenAll(tasks);
        }
    }
}
