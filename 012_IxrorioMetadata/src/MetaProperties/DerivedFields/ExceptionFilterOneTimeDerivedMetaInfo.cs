/*
 * Binds the FacilityInspection_OTDs.ExceptionFilter key to a one-time derived field that declares
 * no invalidation dependencies.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.FacilityInspection_OTDs.ExceptionFilter" />.
    /// </summary>
    public class ExceptionFilterOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInspection_OTDs.ExceptionFilter;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns the cached empty sequence from Enumerable.Empty, so callers see zero
            // dependencies and no new object per call.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
