/*
 * Wraps a callback so that disposing this object, for example at the end of a using block, runs
 * it.
 */
using System;

namespace Meldemex.Core.Helpers
{
    public class DisposableActionInvoker : IDisposable
    {
        private readonly Action _onDispose;

        public DisposableActionInvoker(Action onDispose)
        {
            _onDispose = onDispose;
        }

        public void Dispose()
        {
            _onDispose.Invoke();
        }
    }
}
