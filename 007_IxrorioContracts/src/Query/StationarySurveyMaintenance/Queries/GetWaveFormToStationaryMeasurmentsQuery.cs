/*
 * Query carrying a single survey id as its only parameter.
 */
using System;

namespace Ixrorio.Contracts.Query.StationarySurveyMaintenance.Queries
{
    public class GetWaveFormToStationaryMeasurmentsQuery
    {
        public Guid SurveyId { get; set; }
    }
}
