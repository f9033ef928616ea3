namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm
{
    /// <summary>
    /// One item placed on a form layout.
    /// </summary>
    public class DynaFormItem
    {
    }
}
