/*
 * Bulk reads: all items, a count, and which of the given Guids are missing.
 */
using System;

namespace Ixrorio.Core.Domain {
	public interface IBulkQueryableRepository<out T> {
		T[] GetAll( );
		int Count();
		bool Exists( Guid[] guids, out Guid[] missing );
	}
}
