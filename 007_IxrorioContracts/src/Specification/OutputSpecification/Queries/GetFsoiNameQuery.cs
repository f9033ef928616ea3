/*
 * Asks for the name of the instance that the given ActiveFso identifies.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Queries
{
    public class GetFsoiNameQuery
    {
        public ActiveFso ActiveFso { get; set; }
    }
}
