namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    /// <summary>
    /// The definition of the mini grid embedded for one facility specific output.
    /// </summary>
    public class MiniGridDefinition
    {
    }
}
