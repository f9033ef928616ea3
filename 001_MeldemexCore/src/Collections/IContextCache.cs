/*
 * Contract for a cache keyed by type parameter, with store, read, presence test, try-read and
 * get-or-add operations.
 */
namespace Meldemex.Core.Collections
{
	public interface IContextCache
	{
		T Get<T>();
		void Set<T>(T instance);
		bool Has<T>();
		bool TryGet<T>(out T value);
		T GetOrAdd<T>(T instance);
	}
}
