/*
 * Serves installed facility metadata as facility types, sub-facility types and FacilityTypeData,
 * with its own Initialize step.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Query.PropertySources.Results;

namespace Ixrorio.Metadata.MetaFacilities.Installed
{
    public interface IInstalledMetaFacilityProvider
    {
        void Initialize();
        IEnumerable<MetaFacilitiesItem> GetFacilityTypes();
        IEnumerable<MetaFacilitiesItem> GetSubFacilityTypes();
        IEnumerable<FacilityTypeData> GetFacilityTypesData();
    }
}
