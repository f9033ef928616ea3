/*
 * Declares Wkmk.Facility.FacilityROWCurrentlyActive as a derived meta property whose invalidation
 * dependencies are two currently-active flags.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FacilityAndROWCurrentlyActiveDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility.FacilityROWCurrentlyActive;

        /// <summary>
        /// The pipeline flag is scoped by the Pipeline parent key and the facility flag by the
        /// Facility key. The facility flag is itself derived in
        /// FacilityCurrentlyActiveDerivedFieldMetaInfo.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.Pipeline.CurrentlyActive, Wkmk.Pipeline.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.Facility.FacilityCurrentlyActive, Wkmk.Facility.AsMetaParentKey()),
        };
    }
}
