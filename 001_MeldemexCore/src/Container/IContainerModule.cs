/*
 * A module registers its services into the IConfigContainer passed to Configure.
 */
using Meldemex.Core.Container.Activators;

namespace Meldemex.Core.Container
{
    public interface IContainerModule
    {
        void Configure(IConfigContainer container);
    }
}
