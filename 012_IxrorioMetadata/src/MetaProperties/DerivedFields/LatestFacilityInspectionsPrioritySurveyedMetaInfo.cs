using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Represents the count of Survey100_OTD folder.
    /// </summary>
    public class LatestFacilityInspectionsPrioritySurveyedMetaInfo : IDerivedFieldMetaInfo
    {
        //no mpk because this isn't a modified field
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => null;

        //no dependencies, since this this is only targeted by an aggregate annotation.  The target
        //has to nominate the dependencies.   The only thing we need to know is the meta class of the
        //child and the parent.
        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Empty dependencies. The latest priority-surveyed value is refreshed only through the
            // aggregate annotation that targets it, which nominates its own child and parent
            // dependencies.
            return new IDerivedFieldDependency[] { };
        }
    }
}
