/*
 * Declares the derived field Wkmk.DCVGInspection.RelativePoint with one invalidation dependency,
 * so the field is invalidated within the DCVGInspection parent whenever DCVGInspectionPoint
 * changes.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class DCVGInspectionRelativePointDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public MetaPropertyKey MetaPropertyKey
        {
            get { return Wkmk.DCVGInspection.RelativePoint; }
        }

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield return new DerivedFieldDependency(Wkmk.DCVGInspection.DCVGInspectionPoint, Wkmk.DCVGInspection.AsMetaParentKey());
        }
    }
}
