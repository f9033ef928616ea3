/*
 * Lists MetaModulesItem attribute names and reads one value by name.
 */
namespace Ixrorio.Metadata.MetaModules.Installed
{
    public interface IMetaModulesItemTypeInfoProvider
    {
        string[] GetAttributeNames();
        object GetAttributeValue(MetaModulesItem metaModulesItem, string attribute);
    }
}
