/*
 * Runs actions and functions either synchronously or as Tasks, attaches continuations, and waits
 * on one task or many; the generic Wait returns the task's result.
 */
using System;
using System.Threading.Tasks;

namespace Meldemex.Core.Threading
{
    public interface ITaskProcessor
    {
        Task ExecuteAsync(Action action);

        void Execute(Action action);

        Task<T> ExecuteAsync<T>(Func<T> action);

        T Execute<T>(Func<T> action);

        Task ContinueWith(Task task, Action<Task> action);

        Task<T> ContinueWith<T>(Task<T> task, Func<Task<T>, T> action);

        void Wait(Task task);

        T Wait<T>(Task<T> task);

        void WaitAll(Task[] tasks);
    }
}
