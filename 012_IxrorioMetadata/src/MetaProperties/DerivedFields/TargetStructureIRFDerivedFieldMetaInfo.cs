/*
 * Declares the derived-field metadata for Wkmk.TestPointInspection.TargetStructureIRF, which
 * depends on one inspection property and one test-point information property.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class TargetStructureIRFDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.TestPointInspection.TargetStructureIRF;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Each source is paired with its own group's parent key: the inspection property with
            // FacilityInspection's and the TestPointInformation property with
            // FacilityInformation's. StructureReadingsMeetCriteria lists this field among its
            // dependencies.
            return new DerivedFieldDependency[] {
                    new DerivedFieldDependency(Wkmk.TestPointInspection.TestPointInspectionEffectiveNativePS, Wkmk.FacilityInspection.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.TestPointInformation.TestPointProtectionCriteria, Wkmk.FacilityInformation.AsMetaParentKey())};
        }
    }
}
