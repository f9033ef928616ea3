/*
 * Describes shifting the station numbers of readings between two stations at one location in a
 * survey folder by a fixed distance.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class ShiftStationNumbersCommand
    {
        public ShiftStationNumbersCommand(string shiftStartingStationNumber, string shiftEndingStationNumber,
            string locationIdentifier, long shiftDistance, FacilityCode facilityCode, Guid surveyFolderId)
        {
            ShiftStartingStationNumber = shiftStartingStationNumber;
            ShiftEndingStationNumber = shiftEndingStationNumber;
            LocationIdentifier = locationIdentifier;
            ShiftDistance = shiftDistance;
            FacilityCode = facilityCode;
            SurveyFolderId = surveyFolderId;
        }

        public string ShiftStartingStationNumber { get; set; }

        public string ShiftEndingStationNumber { get; set; }

        public string LocationIdentifier { get; set; }

        /// <summary>
        /// The distance is a whole-number long, so this command cannot express a fractional shift,
        /// and its sign and units are left to the handler.
        /// </summary>
        public long ShiftDistance { get; set; }

        public FacilityCode FacilityCode { get; set; }

        public Guid SurveyFolderId { get; set; }
    }
}
