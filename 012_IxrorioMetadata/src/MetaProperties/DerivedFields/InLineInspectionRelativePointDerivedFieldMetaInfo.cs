using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class InLineInspectionRelativePointDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public MetaPropertyKey MetaPropertyKey
        {
            get { return Wkmk.InLineInspection.RelativePoint; }
        }

        /// <summary>
        /// When InLineInspectionPoint changes, RelativePoint is invalidated within the
        /// InLineInspection parent only.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield return new DerivedFieldDependency(Wkmk.InLineInspection.InLineInspectionPoint, Wkmk.InLineInspection.AsMetaParentKey());
        }
    }
}
