namespace Ixrorio.Core.Domain {
	public interface IBulkQueryableEntityRepository<out T> {
		T[] GetAll( );
	}
}
