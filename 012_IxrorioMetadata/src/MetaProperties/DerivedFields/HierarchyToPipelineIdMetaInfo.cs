using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Represents a derived Integer value that is populated by the value of the hierarchy to pipeline route.
    /// </summary>
    public class HierarchyToPipelineIdMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public virtual MetaPropertyKey MetaPropertyKey => null;

        /// <inheritdoc />
        public virtual IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => Enumerable.Empty<IDerivedFieldDependency>();
    }
}
