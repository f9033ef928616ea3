/*
 * Query input for counting the readings in one folder. The constructor's FacilityCode argument is
 * stored as SurveyType, and both properties remain settable afterwards.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.ContinuousSurvey
{
    public class GetContinuousSurveyReadingsCountQuery
    {
        public GetContinuousSurveyReadingsCountQuery(Guid folderId, FacilityCode surveyType)
        {
            FolderId = folderId;
            SurveyType = surveyType;
        }

        public Guid FolderId { get; set; }
        public FacilityCode SurveyType { get; set; }
    }
}
