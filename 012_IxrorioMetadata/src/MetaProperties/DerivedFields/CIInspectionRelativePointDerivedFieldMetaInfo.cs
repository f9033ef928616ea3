/*
 * Declares the derived field Wkmk.CIInspection.RelativePoint with one invalidation dependency, so
 * the field is invalidated within the CIInspection parent whenever CIInspectionPoint changes.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class CIInspectionRelativePointDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public MetaPropertyKey MetaPropertyKey
        {
            get { return Wkmk.CIInspection.RelativePoint; }
        }

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield return new DerivedFieldDependency(Wkmk.CIInspection.CIInspectionPoint, Wkmk.CIInspection.AsMetaParentKey());
        }
    }
}
