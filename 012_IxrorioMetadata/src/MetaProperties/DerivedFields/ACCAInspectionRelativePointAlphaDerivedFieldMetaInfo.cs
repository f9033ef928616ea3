/*
 * Declares the derived field Wkmk.ACCAInspection.RelativePointAlpha with one invalidation
 * dependency, so the field is invalidated within the ACCAInspection parent whenever
 * ACCAInspectionPointAlpha changes.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class ACCAInspectionRelativePointAlphaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public MetaPropertyKey MetaPropertyKey
        {
            get { return Wkmk.ACCAInspection.RelativePointAlpha; }
        }

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield return new DerivedFieldDependency(Wkmk.ACCAInspection.ACCAInspectionPointAlpha, Wkmk.ACCAInspection.AsMetaParentKey());
        }
    }
}
