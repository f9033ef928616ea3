/*
 * Returns the continuous surveys found for a survey-type query as an array.
 */
namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class GetContinuousSurveysBySurveyTypeQueryResult
    {
        public AvailableContinuousSurvey[] ContinuousSurveys { get; set; }
    }
}
