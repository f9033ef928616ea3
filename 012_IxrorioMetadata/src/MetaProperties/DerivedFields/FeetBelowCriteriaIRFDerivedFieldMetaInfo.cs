/*
 * Declares Wkmk.TestPointInspection.FeetBelowCriteriaIRF as a derived meta property. Its sole
 * dependency is the derived FeetAboveCriteriaIRF, scoped by the TestPointInspection parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FeetBelowCriteriaIRFDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.TestPointInspection.FeetBelowCriteriaIRF;

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.TestPointInspection.FeetAboveCriteriaIRF,Wkmk.TestPointInspection.AsMetaParentKey()),
        };
    }
}
