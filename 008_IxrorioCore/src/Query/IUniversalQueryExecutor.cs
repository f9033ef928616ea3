/*
 * Declares running a query synchronously for a result, with no automatic transaction.
 */
namespace Ixrorio.Core.Query
{
    public interface IUniversalQueryExecutor
    {
        TResult ExecuteWithNoAutomaticTransaction<TQuery, TResult>(TQuery query);
    }
}
