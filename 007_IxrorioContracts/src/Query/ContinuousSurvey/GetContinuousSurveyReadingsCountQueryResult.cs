/*
 * Result wrapper that holds a single reading count, which is zero unless set.
 */
namespace Ixrorio.Contracts.Query.ContinuousSurvey
{
    public class GetContinuousSurveyReadingsCountQueryResult
    {
        public int Count { get; set; }
    }
}
