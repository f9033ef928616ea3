/*
 * Declares the derived-field metadata for Wkmk.RectifierInspection.TotalAnodeCurrent, which
 * depends on two anode inspection readings and one anode information shunt factor.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class TotalAnodeCurrentDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.RectifierInspection.TotalAnodeCurrent;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // The two RectifierAnodeInspection sources use FacilityInspection's parent key and the
            // RectifierAnodeInformation shunt factor uses FacilityInformation's, so each parent
            // key follows whether its source is an inspection or an information property.
            return new DerivedFieldDependency[] {
                    new DerivedFieldDependency(Wkmk.RectifierAnodeInspection.ImpressedAnodeCurrent, Wkmk.FacilityInspection.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.RectifierAnodeInspection.AnodeShuntReading, Wkmk.FacilityInspection.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.RectifierAnodeInformation.RectifierAnodeInformationImpressedAnodeShuntFactor, Wkmk.FacilityInformation.AsMetaParentKey())};
        }
    }
}
