/*
 * Record of one cached resolution, set only by its constructor. ResolutionScope's Get paths store
 * TryGetStatus as true, and its TryGet paths store the status the container reports.
 */
namespace Meldemex.Core.Container
{
	public class ObjectInstanceCacheItem
	{
		public ObjectInstanceCacheKey Key { get; private set; }
		public object Instance { get; private set; }
		public bool IsNewInstance { get; private set; }
		public bool TryGetStatus { get; private set; }

		public ObjectInstanceCacheItem(ObjectInstanceCacheKey key, object instance, bool isNewInstance = false, bool tryGetStatus = false)
		{
			Key = key;
			Instance = instance;
			IsNewInstance = isNewInstance;
			TryGetStatus = tryGetStatus;
		}
	}
}
