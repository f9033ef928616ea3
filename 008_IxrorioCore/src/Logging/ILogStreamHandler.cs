/*
 * Same six-method shape as ILogStream, handling a message, its args or an attached object in sync
 * or async form.
 */
using System.Threading.Tasks;

namespace Ixrorio.Core.Logging {
    public interface ILogStreamHandler {
        void Write(string message);
        Task WriteAsync(string message);

        void Write(string message, object[] args);
        Task WriteAsync(string message, object[] args);

        void WriteObject(string message, object data);
        Task WriteObjectAsync(string message, object data);
    }
}
