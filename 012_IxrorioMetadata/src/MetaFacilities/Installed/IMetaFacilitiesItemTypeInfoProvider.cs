/*
 * Lists MetaFacilitiesItem attribute names and reads one attribute value by name.
 */
namespace Ixrorio.Metadata.MetaFacilities.Installed
{
    public interface IMetaFacilitiesItemTypeInfoProvider
    {
        string[] GetAttributeNames();
        object GetAttributeValue(MetaFacilitiesItem metaModulesItem, string attribute);
    }
}
