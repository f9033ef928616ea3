/*
 * Names a continuous survey folder to delete by its id, together with the survey type given as a
 * facility code.
 */
using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class DeleteContinuousSurveyFolderCommand
    {
        public DeleteContinuousSurveyFolderCommand(Guid folderId, FacilityCode surveyType)
        {
            FolderId = folderId;
            SurveyType = surveyType;
        }

        public Guid FolderId { get; set; }
        public FacilityCode SurveyType { get; set; }
    }
}
