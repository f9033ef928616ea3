namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.Foreground
{
    /// <summary>
    /// A formatting strategy that gives a property's foreground colour.
    /// </summary>
    public interface IForegroundFormattingExpressionStrategy : IFormattingExpressionStrategy
    {
    }
}
