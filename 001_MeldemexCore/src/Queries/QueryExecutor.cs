/*
 * Runs each query inside a transaction boundary. The boundary receives a lambda that takes a
 * container and transaction args, and the lambda passes both, with the query, to the
 * query-to-handler processor. Execute uses ReadUncommitted isolation and
 * ExecuteWithSnapshotIsolation uses Snapshot. The extension methods build the query with its
 * parameterless constructor, let the caller set it up, then execute it.
 */
using System.Data;
using Meldemex.Core.Container;
using Meldemex.Core.Data;

namespace Meldemex.Core.Queries
{
    public class QueryExecutor : IQueryExecutor
    {
        private readonly ITransactionBoundary _transactionBoundary;
        private readonly IQueryToHandlerProcessor _queryToHandlerProcessor;

        public QueryExecutor(ITransactionBoundary transactionBoundary, IQueryToHandlerProcessor queryToHandlerProcessor)
        {
            _transactionBoundary = transactionBoundary;
            _queryToHandlerProcessor = queryToHandlerProcessor;
        }

        public TResult Execute<TQuery, TResult>(TQuery query)
        {
            // ReadUncommitted lets the query see rows that other transactions have not yet
            // committed, without waiting on their locks.
            return _transactionBoundary.Execute((c, args) => Process<TQuery, TResult>(c, query, args), IsolationLevel.ReadUncommitted);
        }

        public TResult ExecuteWithSnapshotIsolation<TQuery, TResult>(TQuery query)
        {
            return _transactionBoundary.Execute((c, args) => Process<TQuery, TResult>(c, query, args), IsolationLevel.Snapshot);
        }

        private TResult Process<TQuery, TResult>(IContainer container, TQuery query, TransactionArgs transArgs)
        {
            return _queryToHandlerProcessor.Process<TQuery, TResult>(container, query, transArgs);
        }
    }

    public static class QueryExecutorExtensions
    {
        /// <summary>
        /// Passes an empty setup action, so the query keeps its constructor defaults.
        /// </summary>
        public static TResult Execute<TQuery, TResult>(this IQueryExecutor queryExecutor) where TQuery : new ()
        {
            return queryExecutor.Execute<TQuery, TResult>(x => { });
        }

        public static TResult Execute<TQuery, TResult>(this IQueryExecutor queryExecutor, System.Action<TQuery> config) where TQuery : new()
        {
            var query = new TQuery();
            config(query);
            return queryExecutor.Execute<TQuery, TResult>(query);
        }
    }
}
