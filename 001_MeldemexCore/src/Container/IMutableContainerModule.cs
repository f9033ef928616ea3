/*
 * A module with a separate ConfigureMutables step beside the base Configure.
 */
namespace Meldemex.Core.Container
{
    public interface IMutableContainerModule : IContainerModule
    {
        void ConfigureMutables(IConfigContainer container);
    }
}
