/*
 * Event messages about the keep-alive adapter: a common base type, an enabled event that says
 * whether to throttle the next message, and a disabled event that carries no data.
 */
namespace Meldemex.Core.Threading
{
    public class KeepAliveServiceAdapterEvent
    {
    }

    public class KeepAliveServiceAdapterEnabled : KeepAliveServiceAdapterEvent
    {
        public KeepAliveServiceAdapterEnabled(bool throttleNextMessage)
        {
            ThrottleNextMessage = throttleNextMessage;
        }

        public bool ThrottleNextMessage { get; }
    }

    public class KeepAliveServiceAdapterDisabled : KeepAliveServiceAdapterEvent
    {
        public KeepAliveServiceAdapterDisabled()
        {
        }
    }
}
