/*
 * Describes reversing the station numbers between a starting and an ending station at one location
 * within a survey folder.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class ReverseStationNumbersCommand
    {
        /// <summary>
        /// Copies each argument into its matching property unchanged, so the bounds may be given in
        /// either order and are left for the handler to interpret.
        /// </summary>
        public ReverseStationNumbersCommand(string startingStationNumber, string endingStationNumber,
            string locationIdentifier, FacilityCode facilityCode, Guid surveyFolderId)
        {
            StartingStationNumber = startingStationNumber;
            EndingStationNumber = endingStationNumber;
            LocationIdentifier = locationIdentifier;
            FacilityCode = facilityCode;
            SurveyFolderId = surveyFolderId;
        }

        public string StartingStationNumber { get; set; }

        public string EndingStationNumber { get; set; }

        public string LocationIdentifier { get; set; }

        public FacilityCode FacilityCode { get; set; }

        public Guid SurveyFolderId { get; set; }
    }
}
