/*
 * Executes a typed query for a result, optionally under snapshot isolation.
 */
using Meldemex.Core.Data;

namespace Meldemex.Core.Queries
{
    public interface IQueryExecutor
    {
        TResult Execute<TQuery, TResult>(TQuery query);
        TResult ExecuteWithSnapshotIsolation<TQuery, TResult>(TQuery query);
    }
}
