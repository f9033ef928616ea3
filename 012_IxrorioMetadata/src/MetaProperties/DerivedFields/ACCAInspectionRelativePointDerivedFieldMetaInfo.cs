/*
 * Declares the derived field Wkmk.ACCAInspection.RelativePoint with one invalidation dependency,
 * so the field is invalidated within the ACCAInspection parent whenever ACCAInspectionPoint
 * changes.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class ACCAInspectionRelativePointDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public MetaPropertyKey MetaPropertyKey
        {
            get { return Wkmk.ACCAInspection.RelativePoint; }
        }

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield return new DerivedFieldDependency(Wkmk.ACCAInspection.ACCAInspectionPoint, Wkmk.ACCAInspection.AsMetaParentKey());
        }
    }
}
