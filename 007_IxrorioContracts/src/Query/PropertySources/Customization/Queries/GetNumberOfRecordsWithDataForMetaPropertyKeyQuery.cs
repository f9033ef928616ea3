/*
 * Query message pairing one meta property key with a Distinct flag for the count.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Queries
{
    public class GetNumberOfRecordsWithDataForMetaPropertyKeyQuery
    {
        public MetaPropertyKey Key { get; set; }
        public bool Distinct { get; set; }
    }
}
