/*
 * Declares Wkmk.TestPointInspection.MilesBelowCriteria as a derived meta property. Its sole
 * dependency is the derived FeetBelowCriteria, scoped by the TestPointInspection parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class MilesBelowCriteriaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.TestPointInspection.MilesBelowCriteria;

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.TestPointInspection.FeetBelowCriteria,Wkmk.TestPointInspection.AsMetaParentKey()),
        };
    }
}
