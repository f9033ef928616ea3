/*
 * Binds the FacilityInformation_OTDs.DelinquencyDelinquentMonthsBetweenSurvey key to a one-time
 * derived field and reports that no other property invalidates it.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.FacilityInformation_OTDs.DelinquencyDelinquentMonthsBetweenSurvey" /> one time derived field.
    /// </summary>
    public class DelinquencyDelinquentMonthsBetweenSurveyOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInformation_OTDs.DelinquencyDelinquentMonthsBetweenSurvey;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Enumerable.Empty gives a cached empty sequence, so callers that enumerate the
            // dependencies see zero entries and get no new object.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
