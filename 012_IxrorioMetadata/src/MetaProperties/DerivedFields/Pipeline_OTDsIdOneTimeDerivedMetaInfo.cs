using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.Pipeline_OTDs.Id" /> used when denormalizing one-time-derived-fields for sorting
    /// and filtering
    /// </summary>
    public class Pipeline_OTDsIdOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.Pipeline_OTDs.Id;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // No dependencies. The pipeline id is only a key for denormalized rows used in sorting
            // and filtering.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
