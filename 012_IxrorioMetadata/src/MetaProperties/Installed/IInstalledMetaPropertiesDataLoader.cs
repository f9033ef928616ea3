/*
 * Gives installed MetaPropertiesItem records by parent and property name: single lookup, existence
 * check, Try lookup, or the whole array.
 */
namespace Ixrorio.Metadata.MetaProperties.Installed
{
    public interface IInstalledMetaPropertiesDataLoader
    {
        void Initialize();

        MetaPropertiesItem GetItem(string parent, string property);

        bool HasItem(string parent, string property);

        bool TryGetItem(string parent, string property, out MetaPropertiesItem item);

        MetaPropertiesItem[] GetItems();

    }
}
