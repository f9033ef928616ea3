namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    /// <summary>
    /// A user's preference for a mini grid.
    /// </summary>
    public class MiniGridPreference
    {
    }
}
