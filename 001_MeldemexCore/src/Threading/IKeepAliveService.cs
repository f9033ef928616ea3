using System;
using Meldemex.Core.ProxyGeneration;
using Meldemex.Core.Container;

namespace Meldemex.Core.Threading
{
    /// <summary>
    /// Performs periodic 'wake up or sign-of-life' calls given a configruation
    /// When the service receives a 'shutdown request' from its 'IKeepAliveServiceAdapter', its 'Touch' method always returns false.
    /// When a 'shutdown request' is received, any consumer of the service has a 'grace period' to perform any 'last resort' or 'remaining' cleanup
    ///     before process ending. The grace period/time is determined by the application's needs and also how (not) to process/handle
    ///     shutdown requests (their response).  In other words, and application (a Windows Service, a Console Application or any application that 
    ///     runs indefinitely without user interaction or attendance) is required to handle a quite/silent shutdown request accordingly. 
    /// </summary>
    public interface IKeepAliveService : IDisposable
    {
        /// <summary>
        /// A heartbeat that Touch reports on; after release or shutdown Touch returns false.
        /// </summary>
        KeepAliveServiceConfig Config { get; }
        /// <summary>
        /// True after Release or after a shutdown request.
        /// </summary>
        bool IsReleased { get; }
        bool IsDisposed { get; }
        /// <summary>
        /// Whether keep-alive calls are active.
        /// </summary>
        bool IsEnabled { get; }

        /// <summary>
        /// A 'keep alive' function leveraged by consumers of the console manager.  The method can be
        /// rate limited.  Call this method periodically to let the console management that the host
        /// application is alive.  If the application is running with no 'keep-alive' heart-beat the console 
        /// manager will 'release' the console window, exiting when all of the outstanding users of the console window have gone away.
        /// </summary>
        /// <returns>Returns false when the console manager has been 'shutdown'.  At this point, the host application should shutdown.</returns>
        Boolean Touch();

        /// <summary>
        /// Releases the console with distroying the current console process which then releases the console
        /// window when the last association has be terminated.  If any subsequent call to the 'Touch' method
        /// is called after this event has occurred, the method will return False.
        /// </summary>
        void Release();
    }
}
