/*
 * Pairs a facility code with a count; the constructor sets both of them but leaves FacilityName
 * null until it is assigned.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.FolderHierarchies.Results
{
    public class FacilityCodeCount
    {
        public int Count { get; set; }
        public FacilityCode FacilityCode { get; set; }
        public string FacilityName { get; set; }

        public FacilityCodeCount(FacilityCode facilityCode, int count)
        {
            this.FacilityCode = facilityCode;
            this.Count = count;
        }
    }
}
