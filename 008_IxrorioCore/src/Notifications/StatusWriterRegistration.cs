/*
 * Returned by the registration calls. It holds the registered delegate strongly, and
 * UnregisterStatusCallback compares that delegate by reference to find the entry.
 */
using System;

namespace Ixrorio.Core.Notifications
{
    public class StatusWriterRegistration : IStatusWriterRegistration
    {
        public Delegate Callback { get; private set; }

        public StatusWriterRegistration(Delegate callback)
        {
            Callback = callback;
        }
    }
}
