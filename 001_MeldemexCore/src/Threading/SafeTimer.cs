/*
 * Wraps a WeakReferenceTimer that calls back into this object through
 * IWeakReferenceTimerCallbackHandler. The timer runs the supplied action under a non-blocking
 * lock, so a tick that arrives while an earlier run is still executing is dropped rather than
 * queued. Dispose only disposes the inner timer.
 */
using System;
using System.Threading;

namespace Meldemex.Core.Threading
{
    /// ----------------------------------------------------------------
    /// Project            :Ai.Core
    /// Class              :SafeTimer
    /// Description        :Intended to expose explicitly synchronous timing for blocking/disposal,
    ///                     in addition to explicitly providing an Action as a callback instead of a weird method event handler.
    /// ----------------------------------------------------------------
    public class SafeTimer : IDisposable, IWeakReferenceTimerCallbackHandler
    {
        private readonly WeakReferenceTimer
            _timer;

        private readonly Action _elapsedCallback;
        private readonly int _period;
        private readonly object _syncRoot = new object();

        public SafeTimer(Action elapsedCallback, int dueTime, int period)
        {
            _elapsedCallback = elapsedCallback;
            _period = period;
            _timer = new WeakReferenceTimer(this, dueTime, _period);
        }

        private void ElapsedCallbackDecorator(Action innerCallback)
        {
            // TryEnter returns false at once when another thread holds the lock. For example, with
            // a period of 1000 ms and a callback that takes 2500 ms, the ticks that arrive during
            // the run do nothing.
            if (Monitor.TryEnter(_syncRoot))
            {
                try
                {
                    innerCallback();
                }
                finally
                {
                    Monitor.Exit(_syncRoot);
                }
            }
        }

        public void Dispose()
        {
            _timer.Dispose();
        }

        /// <summary>
        /// Explicit interface implementation that ignores the timer argument and runs the stored
        /// callback through the lock.
        /// </summary>
        void IWeakReferenceTimerCallbackHandler.Callback(WeakReferenceTimer timer)
        {
            ElapsedCallbackDecorator(_elapsedCallback);
        }
    }
}
