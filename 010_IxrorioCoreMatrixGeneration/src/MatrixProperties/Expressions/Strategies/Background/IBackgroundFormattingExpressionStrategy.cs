namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.Background
{
    /// <summary>
    /// A formatting strategy that gives a property's background colour.
    /// </summary>
    public interface IBackgroundFormattingExpressionStrategy : IFormattingExpressionStrategy
    {
    }
}
