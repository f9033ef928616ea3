/*
 * Declares dispatching a query asynchronously to its handler, using the container supplied with
 * the call.
 */
using System.Threading.Tasks;
using Meldemex.Core.Container;

namespace Ixrorio.Core.Query
{
    public interface IAsyncUniversalQueryToHandlerProcessor
    {
        Task<TResult> ProcessAsync<TQuery, TResult>(IContainer container, TQuery query);
    }
}
