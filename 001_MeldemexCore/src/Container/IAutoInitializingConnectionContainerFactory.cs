namespace Meldemex.Core.Container
{
    public interface IAutoInitializingConnectionContainerFactory : IConnectionContainerFactory
    {
    }

    public interface ILightweightConnectionContainerFactory : IConnectionContainerFactory
    {
    }
}
