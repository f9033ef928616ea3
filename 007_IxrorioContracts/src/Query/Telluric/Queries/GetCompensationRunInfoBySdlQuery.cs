/*
 * Asks for the compensation runs tied to one stationary survey, by id.
 */
using System;

namespace Ixrorio.Contracts.Query.Telluric.Queries
{
    public  class GetCompensationRunInfoBySdlQuery
    {
        public Guid StationarySurveyId { get; set; }
    }
}
