using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// This DerivedField is used for cases in which two or three elements of FacilityTypeLocationIDOverride
    /// are submitted together and one of the FacilityType items isn't long enough to stand alone.
    /// </summary>
    public class Version1FacilityTypeNamesMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.FacilityTypeLocationIDOverride.FacilityType;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Empty array. The facility type derived from combined override elements is not
            // recalculated when a single source value changes afterwards.
            return new IDerivedFieldDependency[] { };
        }
    }
}
