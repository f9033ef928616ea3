namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public interface IIxrorioFieldNamePickListBuilderStrategy : IPickListBuilderStrategy
    {
    }
}
