/*
 * Debounces calls: each Observe replaces the pending state and callback and restarts a one-shot
 * timer. Only the latest state is delivered, once, after the delay passes without another Observe.
 * The timer reaches this object only through a weak reference in WeakReferenceTimer.
 */
using System;
using System.Threading;

namespace Meldemex.Core.Threading
{
    public class ThrottledObserver : IDisposable, IThrottledObserver, IWeakReferenceTimerCallbackHandler
    {
        private readonly object _syncRoot = new object();
        private Action<object> _callback;
        private readonly WeakReferenceTimer _timer;

        public ThrottledObserver()
        {
            this._timer = new WeakReferenceTimer(this, Timeout.Infinite, Timeout.Infinite);
        }
        
        private object _lastState;

        public void Observe(
            object state, 
            int delayInMilliseconds, 
            Action<object> callback)
        {
            lock (this._syncRoot)
            {
                this._lastState = state;
                this._callback = callback;
                // An infinite period makes the timer fire once; another Observe before it fires
                // pushes the deadline back.
                this._timer.Change(delayInMilliseconds, Timeout.Infinite);
            }
        }

        private void OnTimer()
        {
            object lastState;
            lock (this._syncRoot)
            {
                this._timer.Change(Timeout.Infinite, Timeout.Infinite);
                lastState = this._lastState;
            }

            // The callback runs outside the lock on a timer thread, so an Observe made from inside
            // it does not block.
            this._callback(lastState);
        }

        public void Dispose()
        {
            this._timer.Dispose();
        }

        void IWeakReferenceTimerCallbackHandler.Callback(WeakReferenceTimer timer)
        {
            this.OnTimer();
        }
    }
}
