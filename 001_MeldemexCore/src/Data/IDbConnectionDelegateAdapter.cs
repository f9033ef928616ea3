/*
 * Adapter invoked with a connection and a transaction that returns an AdoCommandStatus.
 */
using System.Data;

namespace Meldemex.Core.Data
{
    public interface IDbConnectionDelegateAdapter : IDbDelegateAdapter
    {
        AdoCommandStatus Invoke(IDbConnection connection, IDbTransaction transaction);
    }
}
