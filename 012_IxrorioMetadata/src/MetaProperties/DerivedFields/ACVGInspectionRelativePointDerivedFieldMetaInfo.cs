/*
 * Declares the derived field Wkmk.ACVGInspection.RelativePoint with one invalidation dependency,
 * so the field is invalidated within the ACVGInspection parent whenever ACVGInspectionPoint
 * changes.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class ACVGInspectionRelativePointDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public MetaPropertyKey MetaPropertyKey
        {
            get { return Wkmk.ACVGInspection.RelativePoint; }
        }

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield return new DerivedFieldDependency(Wkmk.ACVGInspection.ACVGInspectionPoint, Wkmk.ACVGInspection.AsMetaParentKey());
        }
    }
}
