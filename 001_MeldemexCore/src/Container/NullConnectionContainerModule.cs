using Meldemex.Core.Container.Scanning;

namespace Meldemex.Core.Container
{
    /// <summary>
    ///     This class exists as a stand-in for connection container modules that do not coordinate
    ///     with child containers.
    /// </summary>
    [ExcludeFromScan]
    public class NullConnectionContainerModule : IConnectionContainerModule
    {
        public void Configure(IConfigContainer container)
        { }

        public void ConfigureMutables(IConfigContainer container)
        { }
    }
}
