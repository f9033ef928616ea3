/*
 * Contract testing whether one MetaParentKey is a sub-classification of another.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public interface IOwnerAssignableProvider
    {
        bool IsParentSubClassificationOf(MetaParentKey subClassification, MetaParentKey parentClassification);
    }
}
