/*
 * Defines one inspection row with facility id, inspection time and a deleted flag, plus a result
 * wrapping an array of such rows.
 */
using System;

namespace Ixrorio.Contracts.Query.Mileposts.Results
{
    public class FacilityInspectionsByFacilityIdResult
    {
        public Guid FacilityId { get; set; }
        public DateTime FacilityInspectionDateTime { get; set; }
        public bool IsDeleted { get; set; }
    }

    public class FacilityInspectionsByFacilityIdResults
    {
        public FacilityInspectionsByFacilityIdResult[] Results { get; set; }


        /// <summary>
        /// Stores the given array as is, including null.
        /// </summary>
        public FacilityInspectionsByFacilityIdResults(FacilityInspectionsByFacilityIdResult[] results)
        {
            Results = results;
        }
    }

}
