/*
 * Asks for the base record check of one facility, whose id is fixed at construction.
 */
using System;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public class FacilityInformationBaseRecordCheckingQuery
    {
        public Guid FacilityId { get; private set; }

        public FacilityInformationBaseRecordCheckingQuery(Guid facilityId)
        {
            FacilityId = facilityId;
        }
    }
}
