/*
 * Two IDefaultIsolationLevel providers: one fixed at ReadCommitted, and one returning whatever
 * level its constructor received.
 */
using System.Data;

namespace Meldemex.Core.Data
{
    public class DefaultIsolationLevel : IDefaultIsolationLevel
    {
        public IsolationLevel IsolationLevel => IsolationLevel.ReadCommitted;
    }

    public class SetableIsolationLevel : IDefaultIsolationLevel
    {
        public SetableIsolationLevel(IsolationLevel isolationLevel)
        {
            IsolationLevel = isolationLevel;
        }
        public IsolationLevel IsolationLevel { get; }
    }
}
