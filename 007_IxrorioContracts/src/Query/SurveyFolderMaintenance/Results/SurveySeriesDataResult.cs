/*
 * Result that wraps SurveySeriesData, which gives a series' start and end as Int64 points, each
 * paired with an alpha string, the same shape as SurveyRangeDataResult uses.
 */
using System;

namespace Ixrorio.Contracts.Query.SurveyFolderMaintenance.Results
{
    public class SurveySeriesDataResult
    {
        public SurveySeriesData Data { get; set; }
    }

    public class SurveySeriesData
    {
        public Int64 StartPoint { get; set; }
        public string StartPointAlpha { get; set; }

        public Int64 EndPoint { get; set; }
        public string EndPointAlpha { get; set; }
    }
}
