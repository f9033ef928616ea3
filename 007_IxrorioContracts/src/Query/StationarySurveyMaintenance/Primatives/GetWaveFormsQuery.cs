/*
 * Query identifying wave forms by a single SdlId value.
 */
using System;

namespace Ixrorio.Contracts.Query.StationarySurveyMaintenance.Primatives
{
    public class GetWaveFormsQuery
    {
        public Guid SdlId { get; set; }
    }
}
