/*
 * Whether a theme is private or public; Private is the default.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public enum ThemeAccessLevel
    {
        Private,
        Public
    }
}
