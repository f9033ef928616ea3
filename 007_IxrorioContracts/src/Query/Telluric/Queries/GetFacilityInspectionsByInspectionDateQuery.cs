/*
 * Asks for facility inspections on one date, with a flag for continuous data.
 */
using System;

namespace Ixrorio.Contracts.Query.Telluric.Queries
{
    public class GetFacilityInspectionsByInspectionDateQuery
    {

        public bool IsContinuous { get; set; }
        public DateTime FacilityInspectionDate { get; set; }
    }
}
