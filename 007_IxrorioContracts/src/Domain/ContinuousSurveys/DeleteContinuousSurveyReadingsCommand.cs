/*
 * Describes deleting the readings that lie between a starting and an ending station number at one
 * location in a survey folder.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class DeleteContinuousSurveyReadingsCommand
    {
        /// <summary>
        /// Stores the range bounds as strings exactly as passed, with no ordering or format check,
        /// so the handler interprets them.
        /// </summary>
        public DeleteContinuousSurveyReadingsCommand(string startingStationNumber, string endingStationNumber,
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
