/*
 * Declares the derived field Wkmk.ACCIInspection.RelativePointAlpha with one invalidation
 * dependency, so the field is invalidated within the ACCIInspection parent whenever
 * ACCIInspectionPointAlpha changes.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class ACCIInspectionRelativePointAlphaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public MetaPropertyKey MetaPropertyKey
        {
            get { return Wkmk.ACCIInspection.RelativePointAlpha; }
        }

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            yield return new DerivedFieldDependency(Wkmk.ACCIInspection.ACCIInspectionPointAlpha, Wkmk.ACCIInspection.AsMetaParentKey());
        }
    }
}
