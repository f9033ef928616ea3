/*
 * Synchronous counterpart of the async executor: it hands each query and the stored container to
 * the processor and returns whatever the processor returns.
 */
using Meldemex.Core.Container;

namespace Ixrorio.Core.Query
{
	public class UniversalQueryExecutor : IUniversalQueryExecutor
	{
		private readonly IUniversalQueryToHandlerProcessor _commandToHandlerProcessor;
		private readonly IContainer _container;

		public UniversalQueryExecutor(IUniversalQueryToHandlerProcessor commandToHandlerProcessor, IContainer container)
		{
			_commandToHandlerProcessor = commandToHandlerProcessor;
			_container = container;
		}

		public TResult ExecuteWithNoAutomaticTransaction<TQuery, TResult>(TQuery query)
		{
			return _commandToHandlerProcessor.Process<TQuery, TResult>(_container, query);
		}
	}
}
