/*
 * Contract for processing a query against a container into a typed result.
 */
using Meldemex.Core.Container;

namespace Ixrorio.Core.Query {
    public interface IUniversalQueryToHandlerProcessor {
        TResult Process<TQuery, TResult>(IContainer container, TQuery query);
    }
}
