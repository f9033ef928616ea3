/*
 * Describes resetting the readings of the continuous survey in one folder, which is identified by
 * its facility code and folder id.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class ResetContinuousSurveyReadingsCommand
    {
        public ResetContinuousSurveyReadingsCommand(FacilityCode facilityCode, Guid surveyFolderId)
        {
            FacilityCode = facilityCode;
            SurveyFolderId = surveyFolderId;
        }
        public FacilityCode FacilityCode { get; set; }
        public Guid SurveyFolderId { get; set; }
    }
}
