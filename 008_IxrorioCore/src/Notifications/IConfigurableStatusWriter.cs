/*
 * Declares a status writer that registers string callbacks and unregisters them by the
 * registration it returned.
 */
using System;

namespace Ixrorio.Core.Notifications
{
    public interface IConfigurableStatusWriter : IStatusWriter
    {
        IStatusWriterRegistration RegisterStatusCallback(Action<string> statusCallback);
        void UnregisterStatusCallback(IStatusWriterRegistration token);
    }
}
