using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class QueryFacilityListGeneratorMetaInfo : IDerivedFieldMetaInfo
    {
        /// <summary>
        /// A null key means DerivedFieldPropertyConfiguration ignores this entry.
        /// </summary>
        public MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Has no dependencies, so nothing triggers invalidation.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield break;
        }
    }
}
