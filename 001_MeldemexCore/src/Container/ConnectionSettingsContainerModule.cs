/*
 * Connection container module that registers the IConnectionSettings passed to its constructor as
 * an instance in every container it configures.
 */
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Container.Scanning;

namespace Meldemex.Core.Container
{
    [ExcludeFromScan]
    public class ConnectionSettingsContainerModule : IConnectionContainerModule
    {
        private readonly IConnectionSettings connectionSettings;

        public ConnectionSettingsContainerModule(IConnectionSettings connectionSettings)
        {
            this.connectionSettings = connectionSettings;
        }

        public void Configure(IConfigContainer container)
        {
            ConfigureMutables(container);
        }

        /// <summary>
        /// Configure delegates to this method, so a subclass that overrides ConfigureMutables
        /// changes what both entry points register.
        /// </summary>
        public virtual void ConfigureMutables(IConfigContainer container)
        {
            container.Set(connectionSettings);
        }
    }
}
