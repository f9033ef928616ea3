namespace Meldemex.Ui.Core.AsyncTasks
{
    using System;
    using System.ComponentModel;
    using Meldemex.Core.Reflection;

    public enum AsyncTaskState
    {
        Waiting,
        Processing,
        Completed
    }

#if UI_ASYNC_TASK_REPEAT // A repeat of AsyncTask: the built copy is AsyncTask.cs, which also has Execute (called by AsyncTaskProcessor).
    /// <summary>
    /// One step in a chain; State moves from Waiting through Processing to Completed, as driven by
    /// the processor.
    /// </summary>
    public class AsyncTask : INotifyPropertyChanged
    {
        /// <summary>
        /// Every task starts Waiting, so a new status reports busy until the processor completes
        /// all tasks.
        /// </summary>
        public AsyncTask(string name, Action<Action> action, bool executeOnUiThread)
        {
            Name = name;
            Action = action;
            ExecuteOnUiThread = executeOnUiThread;
            State = AsyncTaskState.Waiting;
        }
       
        public Action<Action> Action { get; private set; }

        public bool ExecuteOnUiThread { get; private set; }

        public string Name { get; private set; }

        /// <summary>
        /// Raises PropertyChanged on every assignment, even when the value is unchanged.
        /// </summary>
        public AsyncTaskState State
        {
            get { return _state; }
            set
            {
                _state = value;
                this.PropertyChanged(this, new PropertyChangedEventArgs(Member.Of<AsyncTask>(x => x.State).ToString()));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        private AsyncTaskState _state;
    }
#endif
}
