namespace Meldemex.Ui.Core.AsyncTasks
{
    using System;
    using System.ComponentModel;
    using Caliburn.Micro;

    /// <summary>
    /// Class AsyncTask.
    /// </summary>
	public class AsyncTask : INotifyPropertyChanged
	{
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        private readonly string _name;

        /// <summary>
        /// The action
        /// </summary>
		private readonly Action<Action> _action;

        /// <summary>
        /// The execute on UI thread
        /// </summary>
        private readonly bool _executeOnUiThread;

        /// <summary>
        /// The state
        /// </summary>
        private AsyncTaskState _state;

        /// <summary>
        /// Gets a value indicating whether this instance has executed.
        /// </summary>
        private bool _hasExecuted;

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncTask"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="action">The action.</param>
		public AsyncTask(string name, Action action)
			: this(name, action, false)
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncTask"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="action">The action.</param>
        /// <param name="executeOnUiThread">if set to <c>true</c> [execute on UI thread].</param>
		public AsyncTask(string name, Action action, bool executeOnUiThread)
			: this(name, callback => { action(); callback(); }, executeOnUiThread)
		{
			// This overload can be used when the async operation is only doing
			// work tht is not asynchronous (such as just a property assignment)
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncTask"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="action">The action.</param>
		public AsyncTask(string name, Action<Action> action)
			: this(name, action, false)
		{
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncTask"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="action">The action.</param>
        /// <param name="executeOnUiThread">if set to <c>true</c> [execute on UI thread].</param>
		public AsyncTask(string name, Action<Action> action, bool executeOnUiThread)
		{
			_name = name;
			// The action receives the completion callback. The Action-only constructors wrap the
			// work so the callback runs right after it returns, and never if it throws.
			_action = action;
			_executeOnUiThread = executeOnUiThread;
			// Every task starts in Waiting. No change is raised here, since nothing can be
			// subscribed yet.
			_state = AsyncTaskState.Waiting;
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        // We need to run the action on the passed in thread if required because
		// some tasks involve doing UI work, in which case that section has to execute
		// on the UI thread
		//
		// Additionally, one could argue that WCF should be called from the 'main'
		// logical thread in a particular unit of work, so running it here allows
        // a remote call to be synchronous if required

        /// <summary>
        /// The unique identifier for a task.
        /// </summary>
        private readonly Guid _id = Guid.NewGuid();

        /// <summary>
        /// Gets the unique identifier for a task.
        /// </summary>
        /// <value>The unique identifier for this task.</value>
		public Guid Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Gets the name of the task. Used for logging and debugging purposes.
        /// </summary>
        /// <value>The name of this task.</value>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Gets or sets the current state of the task.
        /// </summary>
        /// <value>The state of this task.</value>
        public AsyncTaskState State
        {
            get { return _state; }
            set
            {
                // Raised on whichever thread sets the state, and raised even when the value is
                // unchanged. PropertyChanged starts with an empty handler, so no null check is
                // needed.
                _state = value;
                PropertyChanged(this, new PropertyChangedEventArgs("State"));
            } 
        }

        /// <summary>
        /// Executes this task. The callback is made when this task
        /// is complete.
        /// </summary>
        /// <param name="completeCallback">The callback to make when this task is complete.</param>
        public void Execute(Action completeCallback)
        {
            // A task runs at most once. A second Execute throws even if the first has not yet
            // completed.
            if (_hasExecuted)
                throw new InvalidOperationException("Task has already been executed.");

            // Set before the action runs, so a task whose action throws still cannot be executed
            // again.
            _hasExecuted = true;

            // Processing is raised on the caller's thread before the action starts, whichever
            // thread the action later runs on.
            State = AsyncTaskState.Processing;

            // The action must invoke this exactly once to finish. Never invoking it leaves the
            // task in Processing. Invoking it twice raises Completed and calls completeCallback
            // twice.
            var callback = (Action)(() =>
            {
                State = AsyncTaskState.Completed;
                completeCallback();
            });

            // some tasks involve doing UI work, in which case that section has
            // to execute on the UI thread
            if (_executeOnUiThread)
                Caliburn.Micro.Execute.OnUIThread(() => _action(callback));
            else
            {
                // This method is executed on the current thread, which could either be a UI thread,
                // or some other worker bee thread of the task system if being run asynchronously.
                _action(callback);
            }
        }
    }
}
