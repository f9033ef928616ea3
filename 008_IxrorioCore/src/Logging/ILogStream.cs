/*
 * Log writer offering a sync and a Task-returning variant of each write: a plain message, a
 * message with format arguments, and a message with an attached object.
 */
using System;
using System.Threading.Tasks;

namespace Ixrorio.Core.Logging {
    public interface ILogStream {
        void Write(string message);
        Task WriteAsync(string message);

        void Write(string message, object[] args);
        Task WriteAsync(string message, object[] args);

        void WriteObject(string message, Object data);
        Task WriteObjectAsync(string message, Object data);
    }
}
