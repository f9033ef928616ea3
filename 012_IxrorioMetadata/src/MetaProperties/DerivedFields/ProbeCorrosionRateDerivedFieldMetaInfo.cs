/*
 * Declares the derived-field metadata for Wkmk.ProbeInspection.ProbeCorrosionRate, with four
 * dependencies drawn from FacilityInformation, ProbeInformation, FacilityInspection and
 * ProbeInspection.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class ProbeCorrosionRateDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.ProbeInspection.ProbeCorrosionRate;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Every entry, whether an information property or an inspection property, is paired
            // with Wkmk.Facility's parent key; entries come in the order of the array literal, and
            // each call returns a new array.
            return new DerivedFieldDependency[] {
                    new DerivedFieldDependency(Wkmk.FacilityInformation.EffectiveDate, Wkmk.Facility.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.ProbeInformation.ProbeFactor, Wkmk.Facility.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.FacilityInspection.FacilityInspectionDateTime, Wkmk.Facility.AsMetaParentKey()), 
                    new DerivedFieldDependency(Wkmk.ProbeInspection.PBNDialReading, Wkmk.Facility.AsMetaParentKey())};
        }
    }
}
