/*
 * Result that describes a survey's station range both as strings and as Int64 points, each with a
 * paired alpha string. It also holds sequences of survey names and station numbers, plus two
 * arrays of Tuple<Int64, string> that give the same point-and-alpha pairs as Item1 and Item2.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Query.ContinuousSurvey
{
    public class SurveyRangeDataResult
    {
        public string StartingStationNumber { get; set; }
        public string EndingStationNumber { get; set; }
        public string SurveyName { get; set; }
        public IEnumerable<string> SurveyNames{ get; set; }
        public IEnumerable<string> StationNumbers { get; set; }
        public Int64 StartPoint { get; set; }
        public string StartPointAlpha { get; set; }
        public Int64 EndPoint { get; set; }
        public string EndPointAlpha { get; set; }
        public Tuple<Int64, string>[] PointAndAlphaList { get; set; }
        public Tuple<Int64, string>[] RowPointAndAlphaList { get; set; }
    }
}
