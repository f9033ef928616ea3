/*
 * Declares Wkmk.TestPointInspection.FeetBelowCriteria as a derived meta property. Its sole
 * dependency is the derived FeetAboveCriteria, scoped by the TestPointInspection parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FeetBelowCriteriaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.TestPointInspection.FeetBelowCriteria;

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.TestPointInspection.FeetAboveCriteria,Wkmk.TestPointInspection.AsMetaParentKey()),
        };
    }
}
