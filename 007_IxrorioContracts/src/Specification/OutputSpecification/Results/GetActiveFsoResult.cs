/*
 * Carries the single ActiveFso returned by a lookup.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class GetActiveFsoResult
    {
        public ActiveFso ActiveFso { get; set; }
    }
}
