using System;

namespace Ixrorio.Core.Domain {
	/// <summary>
	/// Single-entity storage read back by id: Create, Update, Delete and GetById.
	/// </summary>
	public interface IEntityRepository<T> : IWriteableRepository<T> {
		T[] GetById( params Guid[] guids );
	}
}
