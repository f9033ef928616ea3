/*
 * Declares the derived field Wkmk.DCVGInspection.RelativePointAlpha with one invalidation
 * dependency, so the field is invalidated within the DCVGInspection parent whenever
 * DCVGInspectionPointAlpha changes.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class DCVGInspectionRelativePointAlphaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public MetaPropertyKey MetaPropertyKey
        {
            get { return Wkmk.DCVGInspection.RelativePointAlpha; }
        }

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield return new DerivedFieldDependency(Wkmk.DCVGInspection.DCVGInspectionPointAlpha, Wkmk.DCVGInspection.AsMetaParentKey());
        }
    }
}
