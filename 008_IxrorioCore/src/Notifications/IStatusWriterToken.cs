/*
 * Declares a token holding its callback through a WeakReference, with a liveness flag.
 */
using System;

namespace Ixrorio.Core.Notifications
{
    public interface IStatusWriterToken
    {
        WeakReference StatusCallback { get;  }
        bool IsAlive { get;  }
    }
}
