/*
 * Puts Task.Run, waiting, WhenAny and WhenAll, and CancellationTokenSource creation behind
 * instance methods. The Wait and WaitAll overloads that take a millisecond timeout return a bool,
 * as their Task counterparts do.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Meldemex.Core.Threading
{
    /// <summary>
    /// Provides a contract to execute Task Factory (parallel library) behavior in a test friendly manner.
    /// </summary>
    public interface ITaskFactoryAdapter
    {
        #region Test Friendly Interface
        CancellationTokenSource CreateCancellationTokenSource();
        /// <summary>
        /// The delay overload builds a source that cancels itself after millisecondsDelay, as the
        /// matching CancellationTokenSource constructor does.
        /// </summary>
        CancellationTokenSource CreateCancellationTokenSource(int millisecondsDelay);
        Task Run(Action action);
        Task<T> Run<T>(Func<T> func);
        Task Run(Action action, CancellationToken cancellationToken);
        Task<T> Run<T>(Func<T> func, CancellationToken cancellationToken);
        void Wait(Task task);
        bool Wait(Task task, int milliseconds);
        void WaitAll(Task[] tasks);
        bool WaitAll(Task[] tasks, int milliseconds);
        void Wait(Task task, CancellationToken cancellationToken);
        bool Wait(Task task, int milliseconds, CancellationToken cancellationToken);
        void WaitAll(Task[] tasks, CancellationToken cancellationToken);
        bool WaitAll(Task[] tasks, int milliseconds, CancellationToken cancellationToken);
        Task<Task> WhenAny(Task[] tasks);
        Task<Task<T>> WhenAny<T>(Task<T>[] tasks);
        Task WhenAll(Task[] tasks);
        Task<T[]> WhenAll<T>(Task<T>[] tasks);
        #endregion
    }
}
