/*
 * Query input that pairs a target survey folder with a source folder, a facility code, a station
 * range and separate target and source location identifiers. A companion extension reshapes the
 * query into MilepostData, keeping only the range and the source identifier.
 */
using System;
using Ixrorio.Core.Primitives;


namespace Ixrorio.Contracts.Query.ContinuousSurvey
{
    public class AppendFromSurveyOverlapQuery 
    {
        /// <summary>
        /// Stores each argument unchanged; the station numbers stay strings, so their order is not
        /// compared here.
        /// </summary>
        public AppendFromSurveyOverlapQuery(Guid surveyFolderId, Guid fromSurveyFolderId,
            FacilityCode facilityCode, string startingStationNumber,
            string endingStationNumber, string targetLocationIdentifier, string sourceLocationIdentifier)

        {
            SurveyFolderId = surveyFolderId;
            FromSurveyFolderId = fromSurveyFolderId;
            FacilityCode = facilityCode;
            StartingStationNumber = startingStationNumber;
            EndingStationNumber = endingStationNumber;
            TargetLocationIdentifier = targetLocationIdentifier;
            SourceLocationIdentifier = sourceLocationIdentifier;
        }

        public Guid SurveyFolderId{ get; set; }
        public Guid FromSurveyFolderId { get; set; }
        public FacilityCode FacilityCode { get; set; }
        public string StartingStationNumber { get; set; }
        public string EndingStationNumber { get; set; }
        public string TargetLocationIdentifier { get; set; }
        public string SourceLocationIdentifier { get; set; }
    }

    public static class AppendFromSurveyOverlapQueryExtensions
    {
        /// <summary>
        /// Maps StartingStationNumber and EndingStationNumber onto the starting and ending
        /// mileposts and takes SourceLocationIdentifier, not the target one. A null q throws
        /// NullReferenceException when its first property is read.
        /// </summary>
        public static MilepostData ToMilepostData(this AppendFromSurveyOverlapQuery q)
        {
            return new MilepostData(
                q.StartingStationNumber,
                q.EndingStationNumber,
                q.SourceLocationIdentifier);
        }
    }
}
