/*
 * Passes an IDbCommandFactory to a caller function and returns that function's T result.
 */
using System;
using Meldemex.Core.Data;

namespace Ixrorio.Core.Domain {
	public interface ILazyCommandFactory {
		T ExecuteInTransaction<T>( Func<IDbCommandFactory, T> action );
	}
}
