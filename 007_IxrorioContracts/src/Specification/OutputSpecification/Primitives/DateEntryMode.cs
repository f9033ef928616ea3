/*
 * Chooses between the plain and the dynamic date selector for date entry.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public enum DateEntryMode
    {
        DateSelector,
        DynamicDateSelector
    }
}
