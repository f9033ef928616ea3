using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class QuerySchedulingTypesParametersMetaInfo : IDerivedFieldMetaInfo
    {
        /// <summary>
        /// A null key causes the entry to be skipped during configuration. Subclasses may override
        /// this.
        /// </summary>
        public virtual MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Virtual, so a subclass can supply dependencies.
        /// </summary>
        public virtual IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield break;
        }
    }
}
