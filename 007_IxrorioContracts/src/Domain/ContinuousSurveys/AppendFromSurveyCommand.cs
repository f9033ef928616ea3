/*
 * Describes appending readings from a source continuous survey folder into a target folder. The
 * range is bounded by a starting and an ending station number. Each folder has its own location
 * identifier, and an overwrite option and facility code are passed along unchanged.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class AppendFromSurveyCommand
    {
        /// <summary>
        /// Copies each argument into the property of the same name with no checks, so null strings
        /// or an empty Guid are carried as given.
        /// </summary>
        public AppendFromSurveyCommand(Guid targetSurveyFolderId, Guid sourceSurveyFolderId, FacilityCode facilityCode,
            string startingStationNumber, string endingStationNumber, string targetLocationIdentifier,
            string sourceLocationIdentifier, AppendFromSurveyOverwriteOption option)
        {
            StartingStationNumber = startingStationNumber;
            EndingStationNumber = endingStationNumber;
            TargetLocationIdentifier = targetLocationIdentifier;
            SourceLocationIdentifier = sourceLocationIdentifier;
            Option = option;
            FacilityCode = facilityCode;
            TargetSurveyFolderId = targetSurveyFolderId;
            SourceSurveyFolderId = sourceSurveyFolderId;
        }

        /// <summary>
        /// Station numbers are kept as strings, so parsing and comparing the range is left to
        /// whoever handles the command.
        /// </summary>
        public string StartingStationNumber { get; set; }

        public string EndingStationNumber { get; set; }

        public string TargetLocationIdentifier { get; set; }

        public string SourceLocationIdentifier { get; set; }

        public AppendFromSurveyOverwriteOption Option { get; set; }

        public FacilityCode FacilityCode { get; set; }

        public Guid TargetSurveyFolderId { get; set; }

        public Guid SourceSurveyFolderId { get; set; }
    }
}
