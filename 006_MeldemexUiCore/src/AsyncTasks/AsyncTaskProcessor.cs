/*
 * Runs batches of AsyncTask objects, either one after another on a thread-pool thread or through a
 * parallel executor, and keeps an IDoAsyncTasks target marked busy while they run. Each batch
 * first passes through SetupDoAsync, which raises a process-wide count and a per-target count and
 * sets the busy text and flag. Each task is wrapped in a routine whose completion callback lets
 * the sequence move on. When a batch finishes, or a routine hits an error, OnTasksComplete lowers
 * both counts and clears the target's busy state once its count reaches zero. Exceptions go to the
 * application event manager.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Meldemex.Core;
using Meldemex.Core.Coroutines;
using Meldemex.Core.Container.Scanning;
using Meldemex.Ui.Core.ExceptionReporting.Services;
using Meldemex.Ui.Core.MVVM;
using Caliburn.Micro;

namespace Meldemex.Ui.Core.AsyncTasks
{
    [ExcludeFromScan]
    public class AsyncTaskProcessor : IAsyncTaskProcessor
    {
        private readonly IApplicationEventManager _applicationEventManager;
        /// <summary>
        /// Count of batches started and not yet completed across all targets. It is changed only
        /// through Interlocked, and IsBusy reads it.
        /// </summary>
        private int _referenceCount;

        /// <summary>
        /// One counter per target, held weakly. Overlapping batches on the same target share one
        /// count, and an entry does not keep its target alive.
        /// </summary>
        private readonly ConditionalWeakTable<IDoAsyncTasks, DoAsyncReferenceCounter> _doAsyncRefCounts =
            new ConditionalWeakTable<IDoAsyncTasks, DoAsyncReferenceCounter>();

        /// <summary>
        /// Used whenever a caller passes no target, so every such call shares this one instance and
        /// therefore one counter.
        /// </summary>
        private readonly IDoAsyncTasks _nullDoAsyncTasks = new NullDoAsyncTasks();
        /// <summary>
        /// Serialises GetOrCreateValue so that concurrent first calls for one target get the same
        /// counter.
        /// </summary>
        private readonly object _syncRoot = new object();

        public AsyncTaskProcessor(IApplicationEventManager applicationEventManager)
        {
            _applicationEventManager = applicationEventManager;
        }

        public bool IsBusy
        {
            // True while any batch on any target has not yet completed.
            get { return _referenceCount > 0; }
        }

        public AsyncTaskStatus DoAsyncSequential(IDoAsyncTasks doAsyncTasks, AsyncTask[] tasks, Action callback,
            string content)
        {
            callback = callback ?? NullAction.DoNothing;
            var doAsyncTasks1 = doAsyncTasks ?? _nullDoAsyncTasks;
            var referenceCounter = SetupDoAsync(doAsyncTasks1, content);
            var asyncTasks = CreateRoutinesForTasks(doAsyncTasks1, referenceCounter, tasks);
            List<IRoutine<object>> routines = new List<IRoutine<object>>();
            routines.AddRange(asyncTasks);
            // Runs after every task routine, so the screen's busy state and the callback are
            // handled once, after the last task; if that step fails the error is reported.
            routines.Add(new AdHocRoutine<object>((s) => OnTasksComplete(doAsyncTasks1, referenceCounter, callback),
                (ex) => _applicationEventManager.ReportException(ex)));
            // Captured on the calling thread because the pool thread has its own culture;
            // ExecuteRoutines applies it before any task runs.
            var currentUiCulture = CultureInfo.CurrentUICulture;
            // Returns at once. With an empty tasks array the target still goes busy and is cleared
            // again by the final routine.
            ThreadPool.QueueUserWorkItem(x => ExecuteRoutines(currentUiCulture,
                routines));

            return new AsyncTaskStatus(tasks, content);
        }

        public AsyncTaskStatus DoAsyncParallel(IDoAsyncTasks doAsyncTasks, AsyncTask[] tasks, Action callback,
            string content)
        {
            callback = callback ?? NullAction.DoNothing;
            // With no tasks the callback runs here and nothing is started.
            if (tasks.Length == 0)
            {
                callback();
                return new AsyncTaskStatus(tasks, content);
            }
            var doAsyncTasks1 = doAsyncTasks ?? _nullDoAsyncTasks;
            var referenceCounter = SetupDoAsync(doAsyncTasks1, content);
            // ToArray makes the lazy Select run once, so each task gets exactly one routine.
            var asyncTasks = CreateRoutinesForTasks(doAsyncTasks1, referenceCounter, tasks).ToArray();
            var enumerator = new RoutineParallelExecutor<IRoutine<object>, object>(null, asyncTasks,
                () => OnTasksComplete(doAsyncTasks1, referenceCounter, callback));
            enumerator.Execute();

            return new AsyncTaskStatus(tasks, content);
        }

        /// <summary>
        /// Every call overwrites BusyContent, so with overlapping batches the most recent content
        /// is shown. For example, batch A then batch B on one target leaves the counter at 2 and
        /// shows B's text.
        /// </summary>
        private DoAsyncReferenceCounter SetupDoAsync(IDoAsyncTasks doAsyncTasks1, string content)
        {
            Interlocked.Increment(ref _referenceCount);

            var referenceCounter = GetReferenceCounter(doAsyncTasks1);
            referenceCounter.Increment();

            doAsyncTasks1.BusyContent = content;
            doAsyncTasks1.IsBusy = true;
            return referenceCounter;
        }

        private IEnumerable<AdHocRoutineWithCompleteCallback<object>> CreateRoutinesForTasks(
            IDoAsyncTasks doAsyncTasks1, DoAsyncReferenceCounter referenceCounter, AsyncTask[] tasks)
        {
            return tasks.Select(x => CreateRoutineForTask(x, doAsyncTasks1, referenceCounter));
        }

        /// <summary>
        /// The task signals that it is done through the routine's callback. If Execute throws
        /// synchronously, the exception is reported and the callback is still invoked so the
        /// sequence continues. The routine's error handler releases the counters through OnError.
        /// </summary>
        private AdHocRoutineWithCompleteCallback<object> CreateRoutineForTask(AsyncTask task, IDoAsyncTasks doAsyncTasks,
            DoAsyncReferenceCounter referenceCounter)
        {
            return new AdHocRoutineWithCompleteCallback<object>((state, callback) =>
            {
                try
                {
                    task.Execute(callback);
                }
                catch (Exception ex)
                {
                    _applicationEventManager.ReportException(ex);
                    callback();
                }
            }, ex => OnError(ex, doAsyncTasks, referenceCounter));
        }

        /// <summary>
        /// Exceptions escaping the enumeration are reported here instead of being left unhandled on
        /// a pool thread.
        /// </summary>
        private void ExecuteRoutines(CultureInfo uiCulture, IEnumerable<IRoutine<object>> routines)
        {
            try
            {
                Thread.CurrentThread.CurrentUICulture = uiCulture;
                RoutineEnumerator<IRoutine<object>, object> routineEnumerator =
                    new RoutineEnumerator<IRoutine<object>, object>(null, routines, null);
                routineEnumerator.Enumerate();
            }
            catch (Exception ex)
            {
                _applicationEventManager.ReportException(ex);
            }
        }

        /// <summary>
        /// Releases the counters without running the caller's callback, so the target does not stay
        /// busy. The exception is then rethrown on the UI thread.
        /// </summary>
        private void OnError(Exception ex, IDoAsyncTasks doAsyncTasks, DoAsyncReferenceCounter counter)
        {
            OnTasksComplete(doAsyncTasks, counter, NullAction.DoNothing);
            Execute.OnUIThread(() => { throw ex; });
        }

        private void OnTasksComplete(IDoAsyncTasks doAsyncTasks, DoAsyncReferenceCounter counter, Action callback)
        {
            // Only the completion that brings the counter to zero clears the target. With two
            // batches, the first completion returns 1 and the target stays busy; the second
            // returns 0 and clears IsBusy and BusyContent.
            bool isBusy = (counter.Decrement() != 0);
            if (!isBusy)
            {
                doAsyncTasks.IsBusy = isBusy;
                if (!doAsyncTasks.IsBusy)
                {
                    doAsyncTasks.BusyContent = string.Empty;
                }
            }

            // Lowered on every completion, whether or not the target was cleared.
            Interlocked.Decrement(ref _referenceCount);
            callback();
        }

        private DoAsyncReferenceCounter GetReferenceCounter(IDoAsyncTasks doAsyncTasks1)
        {
            lock (_syncRoot)
            {
                return _doAsyncRefCounts.GetOrCreateValue(doAsyncTasks1);
            }
        }

        /// <summary>
        /// Decrement throws if the count is already zero, so a completion without a matching
        /// Increment raises an error.
        /// </summary>
        protected class DoAsyncReferenceCounter
        {
            private int _refCount;

            public int Decrement()
            {
                if (_refCount == 0)
                {
                    throw new InvalidOperationException(
                        "ReferenceCounter cannot have a negative value for _refCount.");
                }
                return Interlocked.Decrement(ref _refCount);
            }

            public void Increment()
            {
                Interlocked.Increment(ref _refCount);
            }
        }

        /// <summary>
        /// Plain stored properties: busy updates made without a real target are kept only here.
        /// </summary>
        private class NullDoAsyncTasks : IDoAsyncTasks
        {
            public AsyncTaskStatus AsyncTaskStatus { get; set; }

            public string BusyContent
            {
                get;
                set;
            }

            public bool IsBusy
            {
                get;
                set;
            }
        }
    }
}
