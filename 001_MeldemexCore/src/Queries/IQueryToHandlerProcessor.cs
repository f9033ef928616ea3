/*
 * Routes a query to its handler using a container and transaction arguments.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Data;

namespace Meldemex.Core.Queries
{
    public interface IQueryToHandlerProcessor
    {
        TResult Process<TQuery, TResult>(IContainer container, TQuery query, TransactionArgs transArgs);
    }
}
