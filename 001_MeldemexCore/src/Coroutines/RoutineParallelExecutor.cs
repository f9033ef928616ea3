/*
 * Starts every routine on thread-pool threads with the same state. It calls a callback once all
 * routines have raised Completed. The completion flags, one per routine, sit in a dictionary
 * guarded by a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Meldemex.Core.Coroutines
{
    public class RoutineParallelExecutor<T, TState> where T : class, IRoutine<TState>
    {
        private readonly TState _state;
        private readonly IEnumerable<T> _children;
        private readonly Action _completeCallback;
        private readonly object _syncRoot = new object();
        private readonly Dictionary<Guid, bool> _completedStates = new Dictionary<Guid, bool>();

        public RoutineParallelExecutor(TState state, IEnumerable<T> children, Action completeCallback)
        {
            _state = state;
            // The array ensures the instances that get handlers here are the same ones Execute
            // later runs.
            _children = children.ToArray();
            _completeCallback = completeCallback;

            foreach (var child in _children)
            {
                // A fresh id per entry, not the routine's own, keys its completion flag.
                var id = Guid.NewGuid();
                _completedStates[id] = false;
                child.Completed += (s, e) => Completed(id);
            }
        }

        public void Execute()
        {
            foreach (var child in _children)
            {
                var routine = child;
                ThreadPool.QueueUserWorkItem(s => routine.Execute(_state));
            }
        }

        private void Completed(Guid id)
        {
            lock (_syncRoot)
            {
                // A routine that raises Completed twice gets AiException on its own thread.
                if (_completedStates[id]) throw new AiException("Rountine has already been completed.");

                _completedStates[id] = true;

                // The callback runs inside the lock, on the thread of the last routine to finish.
                // With no routines, no completion ever arrives and the callback is never called.
                if (_completedStates.Values.All(x => x))
                {
                    _completeCallback();
                }
            }
        }
    }
}
