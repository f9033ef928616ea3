/*
 * Declares the derived-field metadata for Wkmk.TestPointInspection.TargetStructurePS, which
 * depends on two inspection properties and two test-point information properties.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class TargetStructurePsDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.TestPointInspection.TargetStructurePS;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // The two TestPointInspection sources use FacilityInspection's parent key and the two
            // TestPointInformation sources use FacilityInformation's. EffectiveNativePS and
            // TestPointProtectionCriteria also appear in TargetStructureIRF's list, and
            // StructureReadingsMeetCriteria depends on this field.
            return new DerivedFieldDependency[] {
                    new DerivedFieldDependency(Wkmk.TestPointInspection.TestPointInspectionEffectiveNativePS, Wkmk.FacilityInspection.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.TestPointInspection.EffectiveIRCorrection, Wkmk.FacilityInspection.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.TestPointInformation.TestPointProtectionCriteria, Wkmk.FacilityInformation.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.TestPointInformation.TestPointReferencePS, Wkmk.FacilityInformation.AsMetaParentKey())};
        }
    }
}
