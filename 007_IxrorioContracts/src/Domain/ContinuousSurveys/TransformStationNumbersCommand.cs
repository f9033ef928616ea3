/*
 * Describes remapping the station numbers at one location in a survey folder through a list of
 * original-to-target match points.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class TransformStationNumbersCommand
    {
        public TransformStationNumbersCommand(IEnumerable<MatchPoint> matchPoints, FacilityCode facilityCode, string locationIdentifier, Guid surveyFolderId)
        {
            MatchPoints = matchPoints;
            FacilityCode = facilityCode;
            LocationIdentifier = locationIdentifier;
            SurveyFolderId = surveyFolderId;
        }

        /// <summary>
        /// Stores the sequence reference passed in, not a copy, so later changes to that collection
        /// show through this property.
        /// </summary>
        public IEnumerable<MatchPoint> MatchPoints { get; set; }
        public FacilityCode FacilityCode { get; set; }
        public string LocationIdentifier { get; set; }
        public Guid SurveyFolderId { get; set; }
    }
}
