/*
 * Declares Wkmk.FacilityInspection.MaintenanceDetail as a derived meta property whose single
 * dependency is the inspection date/time.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class MaintenanceDetailsDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        /// <summary>
        /// The key and the dependency method are virtual, so a subclass may override either one.
        /// </summary>
        public virtual Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInspection.MaintenanceDetail;

        public virtual IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Unlike the Facility-scoped uses elsewhere, this date/time dependency is scoped by
            // the FacilityInspection parent key.
            return new IDerivedFieldDependency[]
            {
                    new DerivedFieldDependency(Wkmk.FacilityInspection.FacilityInspectionDateTime, Wkmk.FacilityInspection.AsMetaParentKey()),
            };
        }
    }
}
