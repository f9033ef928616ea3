/*
 * Asks for the picklist definition of one meta property key, which the constructor fixes.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertyCustomization
{
    public class GetPicklistDefinitionQuery
    {
        public MetaPropertyKey MetaPropertyKey { get; private set; }

        public GetPicklistDefinitionQuery(MetaPropertyKey metaPropertyKey)
        {
            MetaPropertyKey = metaPropertyKey;
        }
    }
}
