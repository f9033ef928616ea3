/*
 * Turns convenient delegate shapes into AsyncTask arrays for
 * IAsyncTaskProcessor.DoAsyncSequential. Each overload builds a TaskBuilder chain and ends in the
 * array-taking interface method, so that method's handling of order and threads applies to all of
 * them. The action and func overloads add the caller's callback as a final task flagged to run on
 * the UI thread.
 */
namespace Meldemex.Ui.Core.AsyncTasks
{
    using System;
    using System.Linq;
    using MVVM;

    public static class AsyncTaskProcessorExtensions
    {
        /// <summary>
        /// Passes NullAction.DoNothing as the processor-level callback, so this overload hands the
        /// processor a non-null callback.
        /// </summary>
        public static AsyncTaskStatus DoAsyncSequential(
            this IAsyncTaskProcessor asyncTaskProcessor,
            IDoAsyncTasks doAsyncTasks,
            Action<TaskBuilder> build,
            string content = null)
        {
            return asyncTaskProcessor.DoAsyncSequential(doAsyncTasks, build, NullAction.DoNothing, content);
        }

        public static AsyncTaskStatus DoAsyncSequential(
            this IAsyncTaskProcessor asyncTaskProcessor,
            IDoAsyncTasks doAsyncTasks,
            Action<TaskBuilder> build,
            Action callback,
            string content)
        {
            var tb = new TaskBuilder();
            build(tb);

            // GetTasks is an explicit interface member, so the cast is needed; ToList copies the
            // builder's list before it is handed on.
            var tasks = ((ITaskBuilderGetTasks)tb).GetTasks().ToList();

            return asyncTaskProcessor.DoAsyncSequential(doAsyncTasks, tasks.ToArray(), callback, content);
        }

        public static AsyncTaskStatus DoAsyncSequential(
            this IAsyncTaskProcessor asyncTaskProcessor,
            IDoAsyncTasks doAsyncTasks,
            Action action,
            Action callback,
            string content)
        {
            // The wrapper lets callback be null: the final UI-thread task then does nothing
            // instead of throwing.
            Action completeCallback = () =>
            {
                if (callback != null)
                {
                    callback();
                }
            };

            // The action runs as a task not flagged for the UI thread, then completeCallback as a
            // UI-thread task; the processor-level callback falls back to NullAction.DoNothing
            // through the first overload.
            return asyncTaskProcessor.DoAsyncSequential(doAsyncTasks, x => x.Task(action).Task(completeCallback, true), content);
        }

        public static AsyncTaskStatus DoAsyncSequential<T>(
            this IAsyncTaskProcessor asyncTaskProcessor,
            IDoAsyncTasks doAsyncTasks,
            Func<T> func,
            Action<T> callback,
            string content)
        {
            Action<T> completeCallback = r =>
            {
                if (callback != null)
                {
                    callback(r);
                }
            };

            // The first task stores func's result, and the second, flagged for the UI thread,
            // passes it to completeCallback; for example, a func returning 5 leads to callback(5).
            return asyncTaskProcessor.DoAsyncSequential(doAsyncTasks, x => x.Task(null, func).Task(null, completeCallback, true), content);
        }
    }
}
