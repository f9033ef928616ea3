/*
 * Declares the derived field Wkmk.ACVGInspection.RelativePointAlpha with one invalidation
 * dependency, so the field is invalidated within the ACVGInspection parent whenever
 * ACVGInspectionPointAlpha changes.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class ACVGInspectionRelativePointAlphaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public MetaPropertyKey MetaPropertyKey
        {
            get { return Wkmk.ACVGInspection.RelativePointAlpha; }
        }

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield return new DerivedFieldDependency(Wkmk.ACVGInspection.ACVGInspectionPointAlpha, Wkmk.ACVGInspection.AsMetaParentKey());
        }
    }
}
