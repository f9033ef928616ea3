/*
 * Builds an ordered list of AsyncTask objects through chained calls, each call adding one task
 * whose action receives a completion callback. Plain actions are wrapped to call that callback
 * right after they return, while the Action<Action> overloads let the caller signal completion
 * itself. Func overloads store their result in a TaskResultState and return a TaskBuilderWithInput
 * whose next task reads that state, so values flow down the chain only if tasks run in the order
 * they were added. GetTasks hands out the live list, which the extension methods read after the
 * build delegate finishes.
 */
namespace Meldemex.Ui.Core.AsyncTasks
{
    using System;
    using System.Collections.Generic;

    public class TaskBuilder : ITaskBuilderGetTasks
    {
        /// <summary>
        /// Every overload that omits executeOnUiThread passes false.
        /// </summary>
        public TaskBuilder Task(Action action)
        {
            return Task(action, false);
        }

        public TaskBuilder Task(Action action, bool executeOnUiThread)
        {
            return Task(null, action, executeOnUiThread);
        }

        public TaskBuilder Task(string name, Action action)
        {
            return Task(name, action, false);
        }

        /// <summary>
        /// The wrapper calls callback only after action returns normally; if action throws,
        /// callback is not reached.
        /// </summary>
        public TaskBuilder Task(string name, Action action, bool executeOnUiThread)
        {
            return Task(name, callback =>
                                  {
                                      action();
                                      callback();
                                  }, executeOnUiThread);
        }

        public TaskBuilder Task(string name, Action<Action> action)
        {
            return Task(name, action, false);
        }

        /// <summary>
        /// The Action-based overloads end here: each call appends one task and returns this builder
        /// for chaining.
        /// </summary>
        public TaskBuilder Task(string name, Action<Action> action, bool executeOnUiThread)
        {
            _tasks.Add(new AsyncTask(name, action, executeOnUiThread));
            return this;
        }

        /// <summary>
        /// Returns the live list, not a copy, so tasks added afterwards also show up in it.
        /// </summary>
        IEnumerable<AsyncTask> ITaskBuilderGetTasks.GetTasks()
        {
            return _tasks;
        }

        /// <summary>
        /// Mutable box shared by a producing task and the tasks that consume its output; State
        /// holds default(TState) until the producer has run.
        /// </summary>
        public class TaskResultState<TState>
        {
            public TState State { get; set; }

        }

        public TaskBuilderWithInput<TOutput> Task<TOutput>(string name, Func<TOutput> func)
        {
            return Task(name, func, false);
        }

        /// <summary>
        /// The result is captured only when the task executes, not when it is added, so consumers
        /// must run after this task to see it.
        /// </summary>
        public TaskBuilderWithInput<TOutput> Task<TOutput>(string name, Func<TOutput> func, bool executeOnUiThread)
        {
            var state = new TaskResultState<TOutput>();

            Action action = () => state.State = func();
            // Wrapped like the Action overloads, so completion is signalled right after func's
            // result has been stored.
            _tasks.Add(new AsyncTask(name, callback =>
            {
                action();
                callback();
            }, executeOnUiThread));

            return new TaskBuilderWithInput<TOutput>(this, state);
        }

        /// <summary>
        /// Returned after a Func task so the next step can take its result; the overloads without a
        /// TInput parameter ignore that result and return the plain builder.
        /// </summary>
        public class TaskBuilderWithInput<TInput>
        {
            private readonly TaskBuilder _taskBuilder;
            private readonly TaskResultState<TInput> _state;

            public TaskBuilderWithInput(TaskBuilder taskBuilder, TaskResultState<TInput> state)
            {
                _taskBuilder = taskBuilder;
                _state = state;
            }

            public TaskBuilder Task(string name, Action action)
            {
                return Task(name, action, false);
            }

            public TaskBuilder Task(string name, Action action, bool executeOnUiThread)
            {
                _taskBuilder.Task(name, action, executeOnUiThread);
                return _taskBuilder;
            }

            public TaskBuilder Task(string name, Action<Action> action)
            {
                return Task(name, action, false);
            }

            public TaskBuilder Task(string name, Action<Action> action, bool executeOnUiThread)
            {
                _taskBuilder.Task(name, action, executeOnUiThread);
                return _taskBuilder;
            }

            public TaskBuilderWithInput<TOutput> Task<TOutput>(string name, Func<TOutput> func)
            {
                return Task(name, func, false);
            }

            public TaskBuilderWithInput<TOutput> Task<TOutput>(string name, Func<TOutput> func, bool executeOnUiThread)
            {
                // Starts a new value chain that ignores the current result, since func takes no
                // input.
                return _taskBuilder.Task(name, func, executeOnUiThread);
            }

            public TaskBuilder Task(string name, Action<TInput, Action> action)
            {
                return Task(name, action, false);
            }

            public TaskBuilder Task(string name, Action<TInput, Action> action, bool executeOnUiThread)
            {
                // _state.State is read when the task runs, not now, so the action sees the value
                // stored by the preceding Func task.
                _taskBuilder.Task(name, x => action(_state.State, x), executeOnUiThread);
                return _taskBuilder;
            }

            public TaskBuilder Task(string name, Action<TInput> action)
            {
                return Task(name, action, false);
            }

            public TaskBuilder Task(string name, Action<TInput> action, bool executeOnUiThread)
            {
                _taskBuilder.Task(name, () => action(_state.State), executeOnUiThread);
                return _taskBuilder;
            }

            public TaskBuilderWithInput<TOutput> Task<TOutput>(string name, Func<TInput, TOutput> func)
            {
                return Task(name, func, false);
            }

            /// <summary>
            /// Chains a transform: for example, a Func returning 2 followed by x =&gt; x * 10
            /// leaves 20 in newState for the next step.
            /// </summary>
            public TaskBuilderWithInput<TOutput> Task<TOutput>(string name, Func<TInput, TOutput> func, bool executeOnUiThread = false)
            {
                var newState = new TaskResultState<TOutput>();
                // Reads the previous result and writes newState only when run; the Action overload
                // then wraps this to call the completion callback.
                Action startFunc = () => newState.State = func(_state.State);
                _taskBuilder.Task(name, startFunc, executeOnUiThread);

                return new TaskBuilderWithInput<TOutput>(_taskBuilder, newState);
            }
        }

        /// <summary>
        /// Kept in insertion order, so the order of calls is the order in which tasks are returned.
        /// </summary>
        private readonly List<AsyncTask> _tasks = new List<AsyncTask>();
    }

    /// <summary>
    /// Implemented explicitly by TaskBuilder, which keeps the task list off its public chaining
    /// surface; readers cast to reach it.
    /// </summary>
    public interface ITaskBuilderGetTasks
    {
        IEnumerable<AsyncTask> GetTasks();
    }
}
