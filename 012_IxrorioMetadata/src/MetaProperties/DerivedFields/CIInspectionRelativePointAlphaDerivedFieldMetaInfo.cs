/*
 * Declares the derived field Wkmk.CIInspection.RelativePointAlpha with one invalidation
 * dependency, so the field is invalidated within the CIInspection parent whenever
 * CIInspectionPointAlpha changes.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class CIInspectionRelativePointAlphaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public MetaPropertyKey MetaPropertyKey
        {
            get { return Wkmk.CIInspection.RelativePointAlpha; }
        }

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield return new DerivedFieldDependency(Wkmk.CIInspection.CIInspectionPointAlpha, Wkmk.CIInspection.AsMetaParentKey());
        }
    }
}
