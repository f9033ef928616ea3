/*
 * Maps one meta parent key to another meta parent key.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Resolvers
{
    public interface IInspectionOwnerToInformationOwnerConverter
    {
        MetaParentKey Convert(MetaParentKey inspectionParent);
    }
}
