/*
 * Result holding the column groups array exactly as passed, null included. The private setter
 * fixes the reference after construction, but the array's elements remain writable.
 */
using Ixrorio.Contracts.Query.PropertySources.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Results
{
    public class MetaPropertyGroupsResult
    {
        public MetaPropertyGroupsResult(MetaPropertyColumnGroup[] metaPropertyColumnGroups)
        {
            MetaPropertyColumnGroups = metaPropertyColumnGroups;
        }

        public MetaPropertyColumnGroup[] MetaPropertyColumnGroups { get; private set; }
    }
}
