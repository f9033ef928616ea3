using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Members are virtual so a subclass can substitute a different key or dependency set.
    /// </summary>
    public class FacilityLastMaintenanceDateTimeDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public virtual Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility.LastMaintenanceDateTime;

        public virtual IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Invalidation is scoped to the maintenance record rather than the facility.
            var maintenanceMetaParentKey = Wkmk.FacilityMaintenance.AsMetaParentKey();
            return new IDerivedFieldDependency[]
            {
                new DerivedFieldDependency(Wkmk.FacilityMaintenance.FacilityMaintenanceRepairFoundDateTime, maintenanceMetaParentKey),
            };
        }
    }
}
