/*
 * Resolves IUniversalQueryHandler<T, TResult> from the container, throws InvalidOperationException
 * when none is found or it is null, and returns the handler's result.
 */
using Meldemex.Core.Container;
using System;

namespace Ixrorio.Core.Query
{
	public class UniversalQueryToHandlerProcessor : IUniversalQueryToHandlerProcessor
	{
		public TResult Process<T, TResult>(IContainer container, T command)
		{
			if (!container.TryGet(out IUniversalQueryHandler<T, TResult> handler) || handler == null)
				throw new InvalidOperationException(string.Format("Could not find registered UniversalQueryHandler for command type {0}", typeof(T)));

			return handler.HandleQuery(command);
		}
	}
}
