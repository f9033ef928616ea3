/*
 * A freezable container that also exposes its mutable modules for inspection.
 */
using Meldemex.Core.Specialized;

namespace Meldemex.Core.Container
{
    public interface IImmutableContainer : IFreezable, IContainer
    {
        IContainerModule[] GetMutableModules();
    }
}
