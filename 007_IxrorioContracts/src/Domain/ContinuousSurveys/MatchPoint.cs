/*
 * Pairs an original station value with its target value, both as strings.
 */
namespace Ixrorio.Contracts.Domain.ContinuousSurveys
{
    public class MatchPoint
    {
        public string Original { get; set; }
        public string Target { get; set; }
    }
}
