/*
 * Declares the derived-field metadata for Wkmk.RectifierInspection.TotalNegativeCurrent, which
 * depends on six properties: four negative-inspection readings, one rectifier inspection value and
 * one negative-information shunt factor.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class TotalNegativeCurrentDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.RectifierInspection.TotalNegativeCurrent;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // The five inspection-side sources, among them RectifierCurrentAdjusted from the same
            // RectifierInspection group as this field, use FacilityInspection's parent key. Only
            // the RectifierNegativeInformation shunt factor uses FacilityInformation's, which
            // mirrors the split in TotalAnodeCurrent.
            return new DerivedFieldDependency[] {
                    new DerivedFieldDependency(Wkmk.RectifierNegativeInspection.NegativeCurrentLeft, Wkmk.FacilityInspection.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.RectifierNegativeInspection.NegativeCurrentFound, Wkmk.FacilityInspection.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.RectifierNegativeInspection.NegativeShuntReadLeft, Wkmk.FacilityInspection.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.RectifierNegativeInspection.NegativeShuntReadFound, Wkmk.FacilityInspection.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.RectifierInspection.RectifierCurrentAdjusted, Wkmk.FacilityInspection.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.RectifierNegativeInformation.RectifierNegativeInformationShuntFactor, Wkmk.FacilityInformation.AsMetaParentKey())};
        }
    }
}
