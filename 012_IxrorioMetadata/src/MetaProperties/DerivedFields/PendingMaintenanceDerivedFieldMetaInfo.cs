/*
 * Declares the derived-field metadata for Wkmk.Facility.PendingMaintenance, with one dependency on
 * the maintenance repair-corrected date-time.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class PendingMaintenanceDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.Facility.PendingMaintenance;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // The source property belongs to FacilityMaintenance while the parent key comes from
            // Wkmk.Facility, so a dependency's two parts need not come from the same group.
            return new DerivedFieldDependency[] {
                    new DerivedFieldDependency(Wkmk.FacilityMaintenance.FacilityMaintenanceRepairCorrectedDateTime, Wkmk.Facility.AsMetaParentKey())};
        }
    }
}
