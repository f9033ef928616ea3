/*
 * Holds the facility ids the user may access, fixed by the constructor.
 */
using System;

namespace Ixrorio.Contracts.Query.DefineRoutes.Results
{
    public class GetUserPipelineAccessQueryResult
    {
        public GetUserPipelineAccessQueryResult(Guid[] facilities)
        {
            AccessibleFacilities = facilities;
        }

        public Guid[] AccessibleFacilities { get; private set; }
    }
}
