/*
 * Wraps a delegate as a routine that runs on a given state and raises Completed once the delegate
 * returns.
 */
using System;

namespace Meldemex.Core.Coroutines
{
    public class AdHocRoutine<TState> : IRoutine<TState>
    {
        private readonly Action<TState> _action;
        private readonly Action<Exception> _onError;
        private readonly Guid _id = Guid.NewGuid();

        public event EventHandler Completed = (a, c) => { };

        public AdHocRoutine(Action<TState> action, Action<Exception> onError)
        {
            _action = action;
            _onError = onError;
        }
        public void Execute(TState state)
        {
            try
            {
                _action(state);
                // This is inside the try, so an exception thrown by a Completed handler also goes
                // to onError.
                Completed(this, EventArgs.Empty);
            }
            catch (Exception e)
            {
                if (_onError == null) throw new AiException("Error executing task:" + e);
                // Completed is not raised after an error, so a RoutineEnumerator waiting on this
                // routine does not move on.
                _onError(e);
            }
        }
    }
}
