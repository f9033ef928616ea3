/*
 * Asks for the measurements that belong to one stationary survey.
 */
using System;

namespace Ixrorio.Contracts.Query.Telluric.Queries
{
    public class GetStationarySurveyMeasurementsQuery
    {
        public Guid StationarySurveyId { get; set; }
    }
}
