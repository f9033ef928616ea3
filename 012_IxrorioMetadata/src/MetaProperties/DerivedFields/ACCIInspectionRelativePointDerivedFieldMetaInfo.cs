/*
 * Declares the derived field Wkmk.ACCIInspection.RelativePoint with one invalidation dependency,
 * so the field is invalidated within the ACCIInspection parent whenever ACCIInspectionPoint
 * changes.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class ACCIInspectionRelativePointDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public MetaPropertyKey MetaPropertyKey
        {
            get { return Wkmk.ACCIInspection.RelativePoint; }
        }

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield return new DerivedFieldDependency(Wkmk.ACCIInspection.ACCIInspectionPoint, Wkmk.ACCIInspection.AsMetaParentKey());
        }
    }
}
