/*
 * Carries facility codes passed either as separate arguments or as one array. The params array is
 * stored as passed, and a call with no arguments stores an empty array.
 */
using Ixrorio.Core.Filters;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.FolderHierarchies.Queries
{
    public class FacilitiesCountByFacilityCodeQuery
    {
        public string[] FacilityCodes { get; set; }

        public FacilitiesCountByFacilityCodeQuery(params string[] facilityCodes)
        {
            this.FacilityCodes = facilityCodes;
        }
    }
}
