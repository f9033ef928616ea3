/*
 * Declares Wkmk.Facility.FacilityCurrentlyActive as a derived meta property. It is invalidated by
 * the FacilityInformation effective date and active flag, both under the Facility parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FacilityCurrentlyActiveDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility.FacilityCurrentlyActive;

        /// <summary>
        /// FeetDerivedFieldMetaInfo and FacilityAndROWCurrentlyActiveDerivedFieldMetaInfo both list
        /// this derived key among their own dependencies.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.FacilityInformation.EffectiveDate, Wkmk.Facility.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.FacilityInformation.FacilityActive, Wkmk.Facility.AsMetaParentKey()),
        };
    }
}
