/*
 * Query keyed by facility id and inspection time, with a deleted flag; every member is virtual.
 */
using System;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public class FacilityInspectionsByFacilityIdQuery
    {
        public virtual Guid FacilityId { get; set; }
        public virtual DateTime FacilityInspectionDateTime { get; set; }
        public virtual bool IsDeleted { get; set; }
    }
}
