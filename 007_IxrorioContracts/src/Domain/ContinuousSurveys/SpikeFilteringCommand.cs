/*
 * Describes filtering spikes from the readings between two stations at one location in a survey
 * folder, using a percentage threshold.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class SpikeFilteringCommand
    {
        public SpikeFilteringCommand(string startingStationNumber, string endingStationNumber, string locationIdentifier,
            int spikePercentage, FacilityCode facilityCode, Guid surveyFolderId)
        {
            StartingStationNumber = startingStationNumber;
            EndingStationNumber = endingStationNumber;
            LocationIdentifier = locationIdentifier;
            SpikePercentage = spikePercentage;
            FacilityCode = facilityCode;
            SurveyFolderId = surveyFolderId;
        }

        public string StartingStationNumber { get; set; }

        public string EndingStationNumber { get; set; }

        public string LocationIdentifier { get; set; }

        /// <summary>
        /// The percentage is a plain int with no range check here, so values below zero or above
        /// one hundred reach the handler unchanged.
        /// </summary>
        public int SpikePercentage { get; set; }

        public FacilityCode FacilityCode { get; set; }

        public Guid SurveyFolderId { get; set; }
    }
}
