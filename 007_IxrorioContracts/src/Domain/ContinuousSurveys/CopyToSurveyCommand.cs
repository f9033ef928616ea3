/*
 * Describes copying the readings between a starting and an ending station number at one location
 * into a survey folder. The command also carries the name and date to give the resulting survey.
 */
using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class CopyToSurveyCommand
    {
        /// <summary>
        /// Assigns every argument straight to its property without validation, so empty or null
        /// values reach the handler untouched.
        /// </summary>
        public CopyToSurveyCommand(string startingStationNumber, string endingStationNumber,
            string locationIdentifier, FacilityCode facilityCode, Guid surveyFolderId, string surveyName, string surveyDate)
        {
            StartingStationNumber = startingStationNumber;
            EndingStationNumber = endingStationNumber;
            LocationIdentifier = locationIdentifier;
            FacilityCode = facilityCode;
            SurveyFolderId = surveyFolderId;
            SurveyName = surveyName;
            SurveyDate = surveyDate;
        }

        public string StartingStationNumber { get; set; }

        public string EndingStationNumber { get; set; }

        public string LocationIdentifier { get; set; }

        public FacilityCode FacilityCode { get; set; }

        public Guid SurveyFolderId { get; set; }

        public string SurveyName { get; set; }

        /// <summary>
        /// The survey date is a string rather than a DateTime, so its format and any parsing are
        /// decided by the code that reads it.
        /// </summary>
        public string SurveyDate { get; set; }
    }
}
