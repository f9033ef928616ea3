/*
 * Wraps a delegate that receives the state and a completion callback. The routine finishes when
 * the delegate calls that callback, which may happen later from other code, not when the delegate
 * returns. Completed is raised on that call.
 */
using System;

namespace Meldemex.Core.Coroutines
{
    public class AdHocRoutineWithCompleteCallback<TState> : IRoutine<TState>
    {
        private readonly Action<TState, Action> _action;
        private readonly Action<Exception> _onError;
        private readonly Guid _id = Guid.NewGuid();
        private bool _completed;

        public event EventHandler Completed = (a, c) => { };

        public AdHocRoutineWithCompleteCallback(Action<TState, Action> action, Action<Exception> onError)
        {
            _action = action;
            _onError = onError;
        }

        public void Execute(TState state)
        {
            try
            {
                _action(state, SetAsCompleted);
            }
            catch (Exception e)
            {
                if (_onError == null) throw new AiException("Error executing task:" + e);
                // With onError present, a throwing delegate still counts as completed once onError
                // has run, so routines waiting on Completed move on.
                _onError(e);
                SetAsCompleted();
            }
        }

        private void SetAsCompleted()
        {
            // A second completion call throws AiException, so Completed is raised at most once.
            if (_completed) throw new AiException("Attempting to call the callback Action more than once.");
            _completed = true;
            Completed(this, EventArgs.Empty);
        }
    }
}
