namespace Meldemex.Core.Container
{
    /// <summary>
    /// The scope an expression runs in when it is evaluated for one row of a grid.
    /// </summary>
    public interface IGridRowExpressionScope : IExpressionScope
    {
    }
}
