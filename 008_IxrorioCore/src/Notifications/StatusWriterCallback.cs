/*
 * Holds a plain string callback through a weak reference. TryWrite invokes it while it is still
 * reachable and returns false once it has been collected, which lets StatusWriter drop the entry.
 */
using System;
using Meldemex.Core.Attributes;

namespace Ixrorio.Core.Notifications
{
    public class StatusWriterCallback : IStatusWriterToken
    {
        [NotNull]
        public WeakReference StatusCallback { get; private set; }

        public bool IsAlive { get { return StatusCallback.IsAlive; } }

        public StatusWriterCallback( [NotNull] Action<string> callback)
        {
            StatusCallback = new WeakReference(callback);
        }

        public bool TryWrite(string message)
        {
            if (!StatusCallback.IsAlive)
                return false;

            // Target can become null after IsAlive returned true, so the cast result is checked
            // again.
            var callback = StatusCallback.Target as Action<string>;

            if (null == callback)
                return false;

            callback(message);
            return true;
        }
    }
}
