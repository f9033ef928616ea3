/*
 * Creates the query through its parameterless constructor, lets config fill it in, and then
 * executes it.
 */
using System;

namespace Ixrorio.Core.Query
{
	public static class UniversalQueryExecutorExtensions
	{
		public static TResult ExecuteWithNoAutomaticTransaction<TQuery, TResult>(this IUniversalQueryExecutor queryExecutor, Action<TQuery> config) where TQuery : new()
		{
			var query = new TQuery();
			config(query);
			return queryExecutor.ExecuteWithNoAutomaticTransaction<TQuery, TResult>(query);
		}
	}
}
