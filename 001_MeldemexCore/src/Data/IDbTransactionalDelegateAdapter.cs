/*
 * Adapter invoked with a connection and a transaction that returns an AdoExecStatus.
 */
using System.Data;

namespace Meldemex.Core.Data
{
    public interface IDbTransactionalDelegateAdapter : IDbDelegateAdapter
    {
        AdoExecStatus Invoke(IDbConnection connection, IDbTransaction transaction);
    }
}
