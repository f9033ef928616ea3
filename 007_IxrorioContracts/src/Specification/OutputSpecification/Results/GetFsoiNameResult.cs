/*
 * Carries the single name string returned by a name lookup.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class GetFsoiNameResult
    {
        public string Name { get; set; }
    }
}
