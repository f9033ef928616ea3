/*
 * Asks for the continuous surveys of one or more survey types, scoped by a user profile id and a
 * further Guid restriction.
 */
using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class GetContinuousSurveysBySurveyTypeQuery
    {
        public FacilityCode[] SurveyType { get; set; }
        public Guid UserProfileId { get; set; }
        public Guid RestrictToRowSeriesInSurvey { get; set; }
    }
}
