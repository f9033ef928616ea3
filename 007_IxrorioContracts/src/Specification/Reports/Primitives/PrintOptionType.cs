/*
 * Whether to print nothing or everything; None is the zero default.
 */
namespace Ixrorio.Contracts.Specification.Reports.Primitives
{
    public enum PrintOptionType
    {
        None = 0,
        All = 1,
    }
}
