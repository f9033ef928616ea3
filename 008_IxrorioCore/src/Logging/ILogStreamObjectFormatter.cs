/*
 * Formats log objects into strings, sync or async; the typed variant also reports which Types it
 * can handle.
 */
using System;
using System.Threading.Tasks;

namespace Ixrorio.Core.Logging {
    public interface ILogStreamObjectFormatter {
        string Format(object data);
        Task<string> FormatAsync(object data);
    }

    public interface ILogStreamTypedObjectFormatter : ILogStreamObjectFormatter {
        bool CanHandleType(Type type);
    }
}
