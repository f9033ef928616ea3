/*
 * Lists MetaPropertiesItem attribute names, reads one attribute by name, and converts an
 * attribute's string text to an object.
 */
namespace Ixrorio.Metadata.MetaProperties.Installed
{
    public interface IMetaPropertiesItemTypeInfoProvider
    {
		string[] GetAttributeNames();

		object GetAttributeValue(MetaPropertiesItem metaPropertiesItem, string attribute);

        object ConvertFromString(string attribute, string value);
    }
}
