/*
 * Looks up the handler registered in the given container for the query and result types, and
 * returns what it produces. A cancel exception becomes a rollback plus the result it carries,
 * while any other exception propagates.
 */
using System;
using Meldemex.Core.Container;
using Meldemex.Core.Data;

namespace Meldemex.Core.Queries
{
    public class QueryToHandlerProcessor : IQueryToHandlerProcessor
    {
        public TResult Process<TQuery, TResult>(IContainer container, TQuery query, TransactionArgs transArgs)
        {
            IQueryHandler<TQuery, TResult> queryHandler;
            // Nothing falls back to another handler, so a missing registration fails the whole
            // call.
            if (!container.TryGet(out queryHandler))
            {
                throw new Exception("Could not find registered QueryHandler for command type " + typeof(TQuery).Name + " - " + typeof(TResult).Name);
            }

            try
            {
                return queryHandler.HandleQuery(query);
            }
            catch (Exception ex)
            {
                // A cancel exception is caught whether thrown directly by the handler or wrapped
                // as an inner exception.
                var queryCanceledEx = ex as AiQueryCanceledException ?? ex.InnerException as AiQueryCanceledException;
                if (queryCanceledEx != null)
                {
                    transArgs.Rollback();
                    // Result must be a TResult. A null Result cast to a value-type TResult throws.
                    return (TResult) queryCanceledEx.Result;
                }

                throw; // throw so transaction rolls back
            }
        }
    }
}
