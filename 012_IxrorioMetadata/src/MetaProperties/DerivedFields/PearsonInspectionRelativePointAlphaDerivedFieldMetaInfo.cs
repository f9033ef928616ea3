using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class PearsonInspectionRelativePointAlphaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public MetaPropertyKey MetaPropertyKey
        {
            get { return Wkmk.PearsonInspection.RelativePointAlpha; }
        }

        /// <summary>
        /// When PearsonInspectionPointAlpha changes, RelativePointAlpha is invalidated within the
        /// PearsonInspection parent only.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield return new DerivedFieldDependency(Wkmk.PearsonInspection.PearsonInspectionPointAlpha, Wkmk.PearsonInspection.AsMetaParentKey());
        }
    }
}
