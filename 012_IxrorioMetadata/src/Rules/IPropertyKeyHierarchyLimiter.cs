/*
 * Declares one operation that maps a MetaPropertyKey sequence and a starting key to another key
 * sequence.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Rules
{
    public interface IPropertyKeyHierarchyLimiter
    {
        IEnumerable<MetaPropertyKey> LimitToHierarchy(IEnumerable<MetaPropertyKey> propertyKeys,
            MetaPropertyKey startingKey);
    }
}
