/*
 * Query input for default values: a parent key, a facility code and the owner keys to consider.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.DefaultValues
{
    public class GetDefaultValuesQuery
    {
        public MetaParentKey MetaParentKey { get; set; }

        public FacilityCode FacilityCode { get; set; }

        public OwnerKey[] OwnerKeys { get; set; }
    }
}
