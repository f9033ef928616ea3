/*
 * Lists MetaParentsItem attribute names and reads one value by name.
 */
namespace Ixrorio.Metadata.MetaParents.Installed
{
    public interface IMetaParentInfoTypeInfoProvider
    {
        string[] GetAttributeNames();
        object GetAttributeValue(MetaParentsItem metaParentsItem, string attribute);
    }
}
