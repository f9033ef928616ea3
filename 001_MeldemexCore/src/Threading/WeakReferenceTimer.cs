/*
 * Wraps System.Threading.Timer so that each tick reaches the handler, and this wrapper, only
 * through weak references. When both are still alive, the handler's Callback receives this timer.
 * When the handler has been collected, the timer disposes itself so it stops firing. The Change
 * and Dispose overloads pass straight through to the inner timer.
 */
using System;
using System.Threading;
using Meldemex.Core.Collections;

namespace Meldemex.Core.Threading
{
    public class WeakReferenceTimer : IDisposable
    {
        private readonly Timer _timer;

        public WeakReferenceTimer(IWeakReferenceTimerCallbackHandler callbackHandler, long dueTime, long period)
        {
            var weakHandler = new AiWeakReference<IWeakReferenceTimerCallbackHandler>(callbackHandler);

            // The closure held by the inner Timer references the wrapper only weakly, so it does
            // not keep the wrapper alive.
            var weakThis = new AiWeakReference<WeakReferenceTimer>(this);

            TimerCallback timerCallback = s =>
                {
                    var ch = weakHandler.Target;
                    var c = weakThis.Target;
                    if (ch != null && c != null)
                    {
                        ch.Callback(c);
                    }
                    else
                    {
                        // If the handler is collected but the wrapper is alive, the wrapper is
                        // disposed to stop the ticks; if both are gone, nothing is done.
                        if (c != null)
                        {
                            c.Dispose();
                        }
                    }
                };

            // The timer starts at once with the given due time and period; ThrottledObserver
            // passes Timeout.Infinite for both, so it stays idle until Change is called.
            this._timer = new Timer(timerCallback, null, dueTime, period);
        }

        public object GetLifetimeService()
        {
            return this._timer.GetLifetimeService();
        }

        public object InitializeLifetimeService()
        {
            return this._timer.InitializeLifetimeService();
        }

        public System.Runtime.Remoting.ObjRef CreateObjRef(Type requestedType)
        {
            return this._timer.CreateObjRef(requestedType);
        }

        public bool Change(int dueTime, int period)
        {
            return this._timer.Change(dueTime, period);
        }

        public bool Change(TimeSpan dueTime, TimeSpan period)
        {
            return this._timer.Change(dueTime, period);
        }

        public bool Change(uint dueTime, uint period)
        {
            return this._timer.Change(dueTime, period);
        }

        public bool Change(long dueTime, long period)
        {
            return this._timer.Change(dueTime, period);
        }

        public bool Dispose(WaitHandle notifyObject)
        {
            return this._timer.Dispose(notifyObject);
        }
        private bool _isDisposed;
        public void Dispose()
        {
            // The flag makes a second call do nothing, so the self-dispose on a tick and an
            // explicit Dispose do not both dispose the inner timer.
            if (_isDisposed) return;
            _isDisposed=true;
            this._timer.Dispose();
        }
    }
}
