/*
 * A module with a separate ConfigureImmutables step beside the base Configure.
 */
namespace Meldemex.Core.Container
{
    public interface IImmutableContainerModule : IContainerModule
    {
        void ConfigureImmutables(IConfigContainer container);
    }
}
