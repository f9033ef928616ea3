/*
 * Passes a query, together with the container given at construction, to the async processor and
 * awaits the result. It does nothing else.
 */
using Meldemex.Core.Container;
using System;
using System.Threading.Tasks;

namespace Ixrorio.Core.Query
{
    public class AsyncUniversalQueryExecutor : IAsyncUniversalQueryExecutor
    {
        private readonly IAsyncUniversalQueryToHandlerProcessor _commandToHandlerProcessor;
        private readonly IContainer _container;

        public AsyncUniversalQueryExecutor(IAsyncUniversalQueryToHandlerProcessor commandToHandlerProcessor, IContainer container)
        {
            _commandToHandlerProcessor = commandToHandlerProcessor;
            _container = container;
        }

        public async Task<TResult> ExecuteWithNoAutomaticTransactionAsync<TQuery, TResult>(TQuery query)
        {
            return await _commandToHandlerProcessor.ProcessAsync<TQuery, TResult>(_container, query);
        }
    }
}
