namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm
{
    /// <summary>
    /// The surface of a form layout, on which its items are placed.
    /// </summary>
    public class DynaFormSurface
    {
    }
}
