/*
 * Declares an async handler for one query type, also typed as the non-generic handler interface.
 */
using System.Threading.Tasks;

namespace Ixrorio.Core.Query
{
    public interface IAsyncUniversalQueryHandler<in T, TResult> : IAsyncUniversalQueryHandler
    {
        Task<TResult> HandleQueryAsync(T command);
    }
}
