using System;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Query.ContinuousSurvey;
// ReSharper disable CheckNamespace
namespace Ixrorio.Contracts.Query.ContinuousSurvey
{
    /// <summary>
    /// A query for determining the number of rows that exist for a survey folder within a given station range
    /// and the number of rows should be deleted
    /// </summary>
    public class DeleteSurveyRangeDataQuery 
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DeleteSurveyRangeDataQuery(Guid surveyFolderId, FacilityCode facilityCode, string startingStationNumber, 
            string endingStationNumber, string locationIdentifier)
        {
            SurveyFolderId = surveyFolderId;
            FacilityCode = facilityCode;
            StartingStationNumber = startingStationNumber;
            EndingStationNumber = endingStationNumber;
            LocationIdentifier = locationIdentifier;
        }

        /// <summary>
        /// The facility code
        /// </summary>
        public FacilityCode FacilityCode { get; set; }

        /// <summary>
        /// The id of the survey folder
        /// </summary>
        public Guid SurveyFolderId { get; set; }

        /// <summary>
        /// The start point of the station range
        /// </summary>
        public string StartingStationNumber{ get; set; }

        /// <summary>
        /// The end point of the station range
        /// </summary>
        public string EndingStationNumber{ get; set; }

        /// <summary>
        /// Location qualifier(row code or raw pipe location identifier)
        /// </summary>
        public string LocationIdentifier { get; set; }
    }
}
