/*
 * Declares the derived-field metadata for Wkmk.TestPointInspection.StructureReadingsMeetCriteria,
 * with four dependencies from the same TestPointInspection group.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class StructureReadingsMeetCriteriaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.TestPointInspection.StructureReadingsMeetCriteria;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // TargetStructureIRF and TargetStructurePS are themselves derived fields declared in
            // this document, so this field's dependencies chain through theirs; every pair here
            // uses FacilityInspection's parent key, not TestPointInspection's.
            return new DerivedFieldDependency[] {
                    new DerivedFieldDependency(Wkmk.TestPointInspection.TestPointInspectionStructureIRF, Wkmk.FacilityInspection.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.TestPointInspection.TestPointInspectionStructurePs, Wkmk.FacilityInspection.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.TestPointInspection.TargetStructureIRF, Wkmk.FacilityInspection.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.TestPointInspection.TargetStructurePS, Wkmk.FacilityInspection.AsMetaParentKey())};
        }
    }
}
