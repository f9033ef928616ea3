/*
 * Supplies a single System.Data IsolationLevel value for callers to read.
 */
using System.Data;

namespace Meldemex.Core.Data
{
    public interface IDefaultIsolationLevel
    {
        IsolationLevel IsolationLevel { get; }
        
    }
}
