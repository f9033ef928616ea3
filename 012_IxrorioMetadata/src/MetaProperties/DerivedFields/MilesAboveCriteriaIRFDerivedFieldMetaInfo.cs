/*
 * Declares Wkmk.TestPointInspection.MilesAboveCriteriaIRF as a derived meta property. Its sole
 * dependency is the derived FeetAboveCriteriaIRF, scoped by the TestPointInspection parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class MilesAboveCriteriaIRFDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.TestPointInspection.MilesAboveCriteriaIRF;

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.TestPointInspection.FeetAboveCriteriaIRF, Wkmk.TestPointInspection.AsMetaParentKey()),
        };
    }
}
