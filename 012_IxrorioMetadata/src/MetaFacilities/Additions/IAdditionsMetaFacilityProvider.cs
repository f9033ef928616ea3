/*
 * Supplies FacilityTypeData for facility additions as an enumerable.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Query.PropertySources.Results;

namespace Ixrorio.Metadata.MetaFacilities.Additions
{
    public interface IAdditionsMetaFacilityProvider
    {
        IEnumerable<FacilityTypeData> GetFacilityTypesData();
    }
}
