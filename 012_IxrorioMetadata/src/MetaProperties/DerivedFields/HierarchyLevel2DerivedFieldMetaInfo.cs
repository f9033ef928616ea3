/*
 * Declares Wkmk.Pipeline.HierarchyLevel2 as a derived meta property that lists no invalidation
 * dependencies.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class HierarchyLevel2DerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Pipeline.HierarchyLevel2;

        /// <summary>
        /// The explicit element type is needed since an empty new[] { } cannot infer one.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new IDerivedFieldDependency[]
        {
        };
    }
}
