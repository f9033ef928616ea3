namespace Meldemex.Core.Helpers
{
    /// <summary>
    /// Marks a strategy that StrategyChooser uses only when no other strategy can handle the case.
    /// </summary>
    public interface IDefaultStrategy
    {
    }
}
