/*
 * Asks whether a facility identifier is unique within a facility type, with an optional facility
 * id; all three values stay settable after construction.
 */
using System;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public class UniqueFacilityIdentifierQuery
    {
        public UniqueFacilityIdentifierQuery(string facilityType, string facilityIdentifier, Guid? facilityId)
        {
            FacilityType = facilityType;
            FacilityIdentifier = facilityIdentifier;
            FacilityId = facilityId;
        }

        public Guid? FacilityId { get; set; }
        public string FacilityType { get; set; }
        public string FacilityIdentifier { get; set; }
    }
}
