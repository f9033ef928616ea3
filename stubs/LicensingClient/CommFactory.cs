// Stand-in for the licence client SDK that 003 (Meldemex.Core.Licensing) calls in namespace VelriVia:
// the client SDK and its licence server are proprietary and cannot be had here. Written from the
// calls in 003 only.
// The licence server cannot be had, so the transport always refuses: every send fails with a
// CommException whose inner exception is a connection failure. Nothing is sent on the network.
using System;
using System.Net;

namespace VelriVia
{
    public static class CommFactory
    {
        public static IComm Create(string url)
        {
            return new RefusingComm(new Uri(url));
        }
    }

    public interface IComm : IDisposable
    {
        void SendBinaryMessage(byte[] message, out byte[] response);
    }

    public class CommException : Exception
    {
        public CommException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    internal sealed class RefusingComm : IComm
    {
        private readonly Uri url;

        public RefusingComm(Uri url)
        {
            this.url = url;
        }

        public void SendBinaryMessage(byte[] message, out byte[] response)
        {
            response = null;
            throw new CommException(
                "Unable to send the capability request to " + url,
                new WebException("No licence server can be reached from this build (licence client stand-in).", WebExceptionStatus.ConnectFailure));
        }

        public void Dispose()
        {
        }
    }
}
