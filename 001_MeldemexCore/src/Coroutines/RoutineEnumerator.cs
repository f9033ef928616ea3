/*
 * Runs routines one after another on a shared state. Each routine's Completed event starts the
 * next, and a skip function can pass over routines. When the sequence runs out, enumeration simply
 * stops.
 */
using System;
using System.Collections.Generic;

namespace Meldemex.Core.Coroutines
{
    public class RoutineEnumerator<T, TState> where T : class, IRoutine<TState>
    {
        private readonly TState _state;
        private readonly Func<T, TState, bool> _skipFunc;
        private readonly IEnumerator<T> _enumerator;

        public RoutineEnumerator(TState state, IEnumerable<T> children, Func<T, TState, bool> skipFunc = null)
        {
            _state = state;
            _skipFunc = skipFunc ?? ((r, s) => false);
            _enumerator = children.GetEnumerator();
        }

        public void Enumerate()
        {
            // A null sender means the first step has no previous routine to unhook.
            ChildCompleted(null, EventArgs.Empty);
        }

        private void ChildCompleted(object sender, EventArgs args)
        {
            var prevRoutine = sender as T;
            if (prevRoutine != null)
            {
                // Unhooking stops a routine that raises Completed again from advancing the
                // sequence a second time.
                prevRoutine.Completed -= ChildCompleted;
            }

            if (!_enumerator.MoveNext()) return;

            // With routines A, B and C and a skip function that is true for B, A's completion
            // skips B and starts C.
            while (_skipFunc(_enumerator.Current, _state))
            {
                if (!_enumerator.MoveNext()) return;
            }

            var currRoutine = _enumerator.Current;

            currRoutine.Completed += ChildCompleted;
            // A routine that completes inside Execute starts the next one on the same call stack.
            currRoutine.Execute(_state);
        }
    }
}
