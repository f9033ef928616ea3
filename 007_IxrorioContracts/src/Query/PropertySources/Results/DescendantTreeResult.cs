/*
 * Result holding the property item categories array as passed, fixed after construction by the
 * private setter; same shape as PropertyTreeResult.
 */
using Ixrorio.Contracts.Query.PropertySources.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Results
{
    public class DescendantTreeResult
    {
        public DescendantTreeResult(
            PropertyItemCategory[] propertyItemCategories)
        {
            PropertyItemCategories = propertyItemCategories;
        }

        public PropertyItemCategory[] PropertyItemCategories { get; private set; }
    }
}
