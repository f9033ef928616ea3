namespace Meldemex.Core.Container
{
    /// <summary>
    /// The scope an expression runs in when it is evaluated for one row of a grid; the grid's
    /// property template context comes with it.
    /// </summary>
    public interface IGridRowExpressionScope : IPropertyTemplateContextExpressionScope
    {
    }
}
