/*
 * Exposes one MenuNodeId that can be read but has no setter.
 */
using Ixrorio.Metadata.Security.Menu;

namespace Ixrorio.Metadata.Security
{
    public interface IShellMenuContext
    {
        MenuNodeId MenuNodeId { get; }
    }
}
