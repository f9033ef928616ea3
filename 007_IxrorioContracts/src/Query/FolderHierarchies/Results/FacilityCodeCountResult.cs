/*
 * Collects one FacilityCodeCount per facility type. Add wraps the type string in a FacilityCode
 * and appends it with its count.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Query.FolderHierarchies.Results
{
    public class FacilityCodeCountResult
    {
        public List<FacilityCodeCount> FacilityCodeCounts { get; set; }
        // Needed for deserializing
        public FacilityCodeCountResult()
        {
            // Starting with an empty list lets Add be called at once without a null check.
            FacilityCodeCounts = new List<FacilityCodeCount>();
        }
        public void Add(string facilityType, int count)
        {
            FacilityCodeCounts.Add(new FacilityCodeCount(new FacilityCode(facilityType), count));
        }
    }
}
