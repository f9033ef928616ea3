/*
 * Array-based create and update, plus Guid deletion inherited from IDeleteRepository.
 */
namespace Ixrorio.Core.Domain {
	public interface IBulkWriteableRepository<T> : IDeleteRepository {
		T[] Create( T[] entities );
		void Update( T[] entities );
	}
}
