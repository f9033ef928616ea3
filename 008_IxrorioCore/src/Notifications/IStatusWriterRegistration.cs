/*
 * Declares a registration handle exposing its callback as an untyped Delegate.
 */
using System;

namespace Ixrorio.Core.Notifications
{
    public interface IStatusWriterRegistration
    {
        Delegate Callback { get; }
    }
}
