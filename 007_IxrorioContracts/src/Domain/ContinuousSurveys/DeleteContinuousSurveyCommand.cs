/*
 * Names a continuous survey to delete by its folder id, together with the facility code that
 * identifies the survey type.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class DeleteContinuousSurveyCommand
    {
        public DeleteContinuousSurveyCommand(FacilityCode facilityCode, Guid surveyFolderId)
        {
            FacilityCode = facilityCode;
            SurveyFolderId = surveyFolderId;
        }
        public FacilityCode FacilityCode { get; set; }
        public Guid SurveyFolderId { get; set; }
    }
}
