using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// This Dependency is used for cases in which two or three elements of FacilityTypeLocationIDOverride
    /// are submitted together and one of the FacilityType items isn't long enough to stand alone.
    /// </summary>
    public class Version1FacilityTypesMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.FacilityTypeLocationIDOverride.FacilityTypeName;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // No dependencies, so changing other override elements never invalidates the facility
            // type name. It is derived only when the overrides are submitted together.
            return new IDerivedFieldDependency[] { };
        }
    }
}
