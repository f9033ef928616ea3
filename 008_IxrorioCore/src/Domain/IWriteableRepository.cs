/*
 * Single-entity create and update, plus Guid deletion from IDeleteRepository.
 */
namespace Ixrorio.Core.Domain {
	public interface IWriteableRepository<T>: IDeleteRepository {
		T Create( T entity );
		void Update( T entity );
	}
}
