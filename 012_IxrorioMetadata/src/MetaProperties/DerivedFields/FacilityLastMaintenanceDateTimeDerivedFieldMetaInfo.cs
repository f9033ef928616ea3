/*
 * Declares Wkmk.Facility.LastMaintenanceDateTime as a derived meta property with a single
 * dependency: the maintenance repair-found date/time, scoped by the Facility parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FacilityLastMaintenanceDateTimeDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        /// <summary>
        /// Both this property and the dependency method are virtual, so a subclass can replace the
        /// key, the dependency list, or both.
        /// </summary>
        public virtual Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility.LastMaintenanceDateTime;

        public virtual IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Invalidation is scoped to the facility that owns the maintenance record.
            var facilityMetaParentKey = Wkmk.Facility.AsMetaParentKey();
            // The parent key is computed once into a local, so any further entries added to this
            // array can reuse it.
            return new IDerivedFieldDependency[]
            {
                new DerivedFieldDependency(Wkmk.FacilityMaintenance.FacilityMaintenanceRepairFoundDateTime, facilityMetaParentKey),
            };
        }
    }
}
