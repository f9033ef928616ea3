/*
 * Adapts AsyncWorkerQueue so each piece of work it hands over runs as a one-task sequential batch
 * on IAsyncTaskProcessor, captioned "Saving...".
 */
namespace Meldemex.Ui.Core.AsyncTasks
{
    using System;
    using Meldemex.Core.Threading;
    using MVVM;

    public class BackgroundWorkQueue<T> : AsyncWorkerQueue<T>
    {
        public BackgroundWorkQueue(Action<T> processItemAction, IAsyncTaskProcessor asyncTaskProcessor) 
            : base(processItemAction, a => asyncTaskProcessor.DoAsyncSequential(new BackgroundDoAsyncTasks(),x => x.Task(a), "Saving..."))
        {
        }

        /// <summary>
        /// Each batch gets a fresh instance as its IDoAsyncTasks target that nothing else holds, so
        /// busy state set on it reaches no view model.
        /// </summary>
        private class BackgroundDoAsyncTasks : IDoAsyncTasks
        {
            public bool IsBusy { get; set; }
            public string BusyContent { get; set; }
            public AsyncTaskStatus AsyncTaskStatus { get; set; }
        }
    }
}
