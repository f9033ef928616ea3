/*
 * Converts a stored MetaParentAddition into a MetaParentsItem.
 */
using Ixrorio.Metadata.MetaParents.Installed;

namespace Ixrorio.Metadata.MetaParents.Additions
{
    public interface IMetadataParentAdditionToMetaParentItemConverter
    {
        MetaParentsItem Convert(MetaParentAddition instance);
    }
}
