/*
 * Result holding the meta property keys array as passed; the private setter keeps it fixed after
 * construction.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Results
{
    public class PropertyKeysForOwnerTypeResult
    {
        public PropertyKeysForOwnerTypeResult(MetaPropertyKey[] propertyKeys)
        {
            PropertyKeys = propertyKeys;
        }

        public MetaPropertyKey[] PropertyKeys { get; private set; }
    }
}
