namespace Meldemex.Core.Container
{
    /// <summary>
    /// Module applied to each connection container; at most one besides the default may be registered.
    /// </summary>
    public interface IConnectionContainerModule : IMutableContainerModule
    {
    }

    /// <summary>
    /// The fallback connection container module, used when no other is registered.
    /// </summary>
    public interface IDefaultConnectionContainerModule : IConnectionContainerModule
    {
    }

    /// <summary>
    /// A mutable module that lightweight connection containers keep.
    /// </summary>
    public interface ILightweightContainerModule : IMutableContainerModule
    {
    }
}
