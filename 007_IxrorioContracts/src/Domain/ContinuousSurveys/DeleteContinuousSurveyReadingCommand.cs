/*
 * Identifies a single continuous survey reading to delete by its id, along with the survey type as
 * a facility code.
 */
using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class DeleteContinuousSurveyReadingCommand
    {
        public DeleteContinuousSurveyReadingCommand(Guid readingId, FacilityCode surveyType)
        {
            ReadingId = readingId;
            SurveyType = surveyType;
        }

        public Guid ReadingId { get; set; }
        public FacilityCode SurveyType { get; set; }
    }
}
