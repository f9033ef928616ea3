/*
 * Where a prompt is placed; Top is the zero default.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public enum PromptLocation
    {
        Top,
        Middle,
        List,
        Bottom
    }
}
