namespace Ixrorio.Core.Domain {
	/// <summary>
	/// Bulk storage of entities; callers read them back through GetAll.
	/// </summary>
	public interface IBulkEntityRepository<T> : IBulkQueryableEntityRepository<T> {
	}
}
