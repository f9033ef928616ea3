using System.Threading.Tasks;

namespace Meldemex.Core.Threading
{
    /// <summary>
    /// The IKeepAliveManager is bound to the KeepAliveService by means of the KeepAliveStateHandlerDelegate as 
    /// well as the ReleaseStateHandlerDelegate.
    /// </summary>
    public interface IKeepAliveServiceAdapter
    {
        /// <summary>
        /// Connects the service to its adapter, which carries out keep-alive, shutdown and release
        /// callbacks.
        /// </summary>
        bool IsEnabled { get; }
        bool IsReleased { get; }
        bool IsShutdown { get; }
        /// <summary>
        /// The response tells the service whether to keep going.
        /// </summary>
        Task<KeepAliveResponse> KeepAlive(KeepAliveState state);
        /// <summary>
        /// Called with the response that triggered the shutdown.
        /// </summary>
        Task Shutdown(KeepAliveState state, KeepAliveResponse keepAliveResponse);
        Task ReleaseCallback(ReleaseState state);
    }
}
