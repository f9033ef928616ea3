/*
 * Returns facility inspections and CI inspections as two separate arrays from one inspection date
 * query.
 */
using Ixrorio.Contracts.Query.Telluric.Primitives;

namespace Ixrorio.Contracts.Query.Telluric.Queries
{
    public class GetFacilityInspectionsByInspectionDateQueryResult
    {
        public FacilityInspectionInfo[] FacilityInspections { get; set; }
        public CIInspectionInfo[] CIInspections { get; set; }
    }
}
