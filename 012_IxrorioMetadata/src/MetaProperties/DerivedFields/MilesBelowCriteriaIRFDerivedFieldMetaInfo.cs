/*
 * Declares the derived-field metadata for Wkmk.TestPointInspection.MilesBelowCriteriaIRF, with one
 * dependency: FeetBelowCriteriaIRF from the same TestPointInspection group.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class MilesBelowCriteriaIRFDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.TestPointInspection.MilesBelowCriteriaIRF;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Each call builds a new array, so no caller shares or can change another caller's
            // list; the parent key comes from TestPointInspection itself.
            return new DerivedFieldDependency[] {
                    new DerivedFieldDependency(Wkmk.TestPointInspection.FeetBelowCriteriaIRF, Wkmk.TestPointInspection.AsMetaParentKey())};
        }
    }
}
