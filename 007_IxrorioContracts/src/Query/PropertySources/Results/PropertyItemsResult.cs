/*
 * Result holding the property items array as passed; the private setter fixes it after
 * construction.
 */
using Ixrorio.Contracts.Query.PropertySources.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Results
{
    public class PropertyItemsResult
    {
        public PropertyItemsResult(PropertyItem[] items)
        {
            Items = items;
        }

        public PropertyItem[] Items { get; private set; }
    }
}
