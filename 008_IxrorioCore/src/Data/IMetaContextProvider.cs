/*
 * Gets or expires a meta IObjectContext per CacheKey, and gets or adds typed values through a
 * factory that receives an IContainer.
 */
using System;
using Meldemex.Core.Data;
using Meldemex.Core.Container;

namespace Ixrorio.Core.Data {
	public interface IMetaContextProvider {
		IObjectContext GetMetaContext( CacheKey cacheKey );
		void ExpireMetaContext( CacheKey cacheKey );

		T GetOrAdd<T>(CacheKey cacheKey, Func<IContainer, T> create);
	}
}
