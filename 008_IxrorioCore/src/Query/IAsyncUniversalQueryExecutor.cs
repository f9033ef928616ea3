/*
 * Declares running a query asynchronously for a result, with no automatic transaction.
 */
using System.Threading.Tasks;

namespace Ixrorio.Core.Query
{
    public interface IAsyncUniversalQueryExecutor
    {
        Task<TResult> ExecuteWithNoAutomaticTransactionAsync<TQuery, TResult>(TQuery query);
    }
}
