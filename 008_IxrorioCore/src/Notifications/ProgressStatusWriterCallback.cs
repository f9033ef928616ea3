/*
 * Holds a progress callback through a weak reference, so the registration does not keep the
 * delegate alive. TryWrite returns false once the delegate has been collected, and
 * StatusWriter.WriteInner then drops the entry.
 */
using Meldemex.Core.Attributes;
using System;

namespace Ixrorio.Core.Notifications
{
    public class ProgressStatusWriterCallback : IStatusWriterToken
    {
        [NotNull]
        public WeakReference StatusCallback { get; private set; }

        public bool IsAlive { get { return StatusCallback.IsAlive; } }

        public ProgressStatusWriterCallback([NotNull]Action<string, double> progressCallback)
        {
            StatusCallback = new WeakReference(progressCallback);
        }

        public bool TryWrite(string message, double percent)
        {
            if (!StatusCallback.IsAlive)
                return false;

            // The delegate can be collected between the IsAlive check and reading Target, so the
            // cast result is checked for null again.
            var callback = StatusCallback.Target as Action<string, double>;

            if (null == callback)
                return false;

            callback(message, percent);
            return true;
        }
    }
}
