/*
 * Query naming one wave form by id, with nothing else.
 */
using System;

namespace Ixrorio.Contracts.Query.StationarySurveyMaintenance.Queries
{
    public class GetWaveFormDataQuery
    {
        public Guid WaveFormId { get; set; }
    }
}
