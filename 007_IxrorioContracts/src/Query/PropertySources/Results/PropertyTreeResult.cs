/*
 * Result holding the property item categories array as passed, read-only after construction; same
 * shape as DescendantTreeResult.
 */
using Ixrorio.Contracts.Query.PropertySources.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Results
{
    public class PropertyTreeResult
    {
        public PropertyTreeResult(
            PropertyItemCategory[] propertyItemCategories)
        {
            PropertyItemCategories = propertyItemCategories;
        }


        public PropertyItemCategory[] PropertyItemCategories { get; private set; }
    }
}
