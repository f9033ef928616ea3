using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class InLineInspectionRelativePointAlphaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public MetaPropertyKey MetaPropertyKey
        {
            get { return Wkmk.InLineInspection.RelativePointAlpha; }
        }

        /// <summary>
        /// When InLineInspectionPointAlpha changes, RelativePointAlpha is invalidated within the
        /// InLineInspection parent only.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield return new DerivedFieldDependency(Wkmk.InLineInspection.InLineInspectionPointAlpha, Wkmk.InLineInspection.AsMetaParentKey());
        }
    }
}
