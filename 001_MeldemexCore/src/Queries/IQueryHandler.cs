/*
 * Typed handler that turns a TQuery into a TResult; it extends the non-generic IQueryHandler.
 */
using Meldemex.Core.Data;

namespace Meldemex.Core.Queries
{
    public interface IQueryHandler<TQuery, TResult> : IQueryHandler
    {
        TResult HandleQuery(TQuery query);
    }
}
