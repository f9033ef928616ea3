/*
 * Finds meta parent keys whose attributes match the criteria, combined as a disjunction when
 * asDisjunction is true.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;

namespace Ixrorio.Metadata.MetaParents
{
    public interface IMetaParentProviderReverseAttributeIndex
    {
        ISet<MetaParentKey> QueryMetaParentKeys(bool asDisjunction, params AttributeValue[] criteria);
    }
}
