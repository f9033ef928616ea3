/*
 * Calls the callback with the state after the given delay.
 */
using System;
using System.Collections.Concurrent;

namespace Meldemex.Core.Threading
{
    public interface IThrottledObserver
    {
        void Observe(object state, int delayInMilliseconds, Action<object> callback);
    }
}
