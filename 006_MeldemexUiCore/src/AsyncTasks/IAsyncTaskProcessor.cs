/*
 * Contract for running AsyncTask batches sequentially or in parallel against an IDoAsyncTasks
 * target, with a callback and caption, returning an AsyncTaskStatus.
 */
namespace Meldemex.Ui.Core.AsyncTasks
{
    using System;
    using MVVM;

    public interface IAsyncTaskProcessor
    {
        bool IsBusy { get; }

        AsyncTaskStatus DoAsyncSequential(
            IDoAsyncTasks doAsyncTasks,
            AsyncTask[] tasks,
            Action callback,
            string content);

        AsyncTaskStatus DoAsyncParallel(IDoAsyncTasks doAsyncTasks, AsyncTask[] tasks, Action callback, string content);
    }
}
