/*
 * Fetches items by one or more Guids, and checks whether a single Guid exists.
 */
using System;

namespace Ixrorio.Core.Domain {
	public interface IIdQueryableRepository<out T> {
		T[] GetById( params Guid[] guids );
		bool Exists( Guid guid );
	}
}
