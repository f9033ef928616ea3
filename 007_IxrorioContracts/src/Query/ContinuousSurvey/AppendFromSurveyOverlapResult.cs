/*
 * Result flag that reports whether an overlap was found; it is false unless set.
 */
namespace Ixrorio.Contracts.Query.ContinuousSurvey
{
    public class AppendFromSurveyOverlapResult
    {
        public bool HasOverlap { get; set; }
    }
}
