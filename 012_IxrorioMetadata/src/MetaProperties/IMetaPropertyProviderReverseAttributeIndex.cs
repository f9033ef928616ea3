/*
 * Finds meta property keys by attribute criteria, combined as a disjunction when asDisjunction is
 * true.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties
{
    public interface IMetaPropertyProviderReverseAttributeIndex
    {
        ISet<MetaPropertyKey> QueryMetaPropertyKeys(bool asDisjunction, params AttributeValue[] criteria);
    }
}
