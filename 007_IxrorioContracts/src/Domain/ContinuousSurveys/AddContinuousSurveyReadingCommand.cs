/*
 * Carries the survey folder id and survey type needed to add one reading to a continuous survey.
 */
using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class AddContinuousSurveyReadingCommand
    {
        public AddContinuousSurveyReadingCommand(Guid surveyFolderId, FacilityCode surveyType)
        {
            SurveyFolderId = surveyFolderId;
            SurveyType = surveyType;
        }

        /// <summary>
        /// The folder id has a private setter, so it is fixed by the constructor, while SurveyType
        /// can still be changed afterwards.
        /// </summary>
        public Guid SurveyFolderId { get; private set; }
        public FacilityCode SurveyType { get; set; }
    }
}
