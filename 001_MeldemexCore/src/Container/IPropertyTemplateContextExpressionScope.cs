namespace Meldemex.Core.Container
{
    /// <summary>
    /// The scope an expression runs in when it is evaluated for a property template context.
    /// </summary>
    public interface IPropertyTemplateContextExpressionScope : IExpressionScope
    {
    }
}
