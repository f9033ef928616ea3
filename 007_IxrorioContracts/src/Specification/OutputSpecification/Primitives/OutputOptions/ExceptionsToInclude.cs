/*
 * Which exceptions to include: the latest, all, or subsequent ones; Latest is the default.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions
{
    public enum ExceptionsToInclude
    {
        Latest,
        All,
        Subsequent
    }
}
