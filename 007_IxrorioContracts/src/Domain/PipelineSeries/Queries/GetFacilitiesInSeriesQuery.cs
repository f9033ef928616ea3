/*
 * Query and result pair for facilities across several series. The query keeps the caller's Guid
 * array, so later changes to that array show through. The result holds a sequence of
 * FacilityInSeriesData rows.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.PipelineSeries.Queries
{
    public class GetFacilitiesInSeriesQuery
    {
        public Guid[] SeriesIds { get; private set; }

        public GetFacilitiesInSeriesQuery(Guid[] seriesIds)
        {
            SeriesIds = seriesIds;
        }
    }

    public class GetFacilitiesInSeriesQueryResult
    {
        public GetFacilitiesInSeriesQueryResult(IEnumerable<FacilityInSeriesData> facilities)
        {
            Facilities = facilities;
        }

        public IEnumerable<FacilityInSeriesData> Facilities { get; private set; }
    }

    /// <summary>
    /// Point is always present, while SeriesId, StartPoint and EndPoint may be null. Each numeric
    /// point sits beside an Alpha string of its own.
    /// </summary>
    public class FacilityInSeriesData
    {
        public long Point { get; set; }
        public string PointAlpha { get; set; }
        public string FacilityType { get; set; }
        public Guid? SeriesId { get; set; }
        public long? StartPoint { get; set; }
        public string StartPointAlpha { get; set; }
        public long? EndPoint { get; set; }
        public string EndPointAlpha { get; set; }
    }
}
