/*
 * Looks up installed MetaPropertyAttributesItem entries by attribute name: singly, by existence
 * check, by Try lookup, or as an array.
 */
namespace Ixrorio.Metadata.MetaPropertyAttributes.Installed
{
    public interface IInstalledMetaPropertyAttributesDataLoader
    {
        MetaPropertyAttributesItem GetItem(string attribute);

        bool HasItem(string attribute);

        bool TryGetItem(string attribute, out MetaPropertyAttributesItem item);

        MetaPropertyAttributesItem[] GetItems();
    }
}
