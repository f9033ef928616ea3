/*
 * Asks for one stationary survey's measurements for use in compensation.
 */
using System;

namespace Ixrorio.Contracts.Query.Telluric.Queries
{
    public class GetStationarySurveyMeasurementsForCompQuery
    {
        public Guid StationarySurveyId { get; set; }
    }
}
