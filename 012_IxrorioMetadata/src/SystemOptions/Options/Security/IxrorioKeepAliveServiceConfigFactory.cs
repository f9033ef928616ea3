using Meldemex.Core.Container;
using Meldemex.Core.Threading;
using Ixrorio.Core.SystemOptions;

namespace Ixrorio.Metadata.SystemOptions.Options.Security
{
    /// <summary>
    /// Creates the keep alive service configuration from the system options.
    /// </summary>
    public class IxrorioKeepAliveServiceConfigFactory : IThrottledKeepAliveServiceConfigFactory
    {
        /// <summary>
        /// A factory is kept instead of a provider so that every Create call reads the current
        /// options.
        /// </summary>
        private readonly IFactory<ISystemOptionsProvider> providerFactory;


        /// <summary>
        /// Initializes a new instance of the <see cref="IxrorioKeepAliveServiceConfigFactory"/> class.
        /// </summary>
        /// <param name="providerFactory">The provider factory.</param>
        public IxrorioKeepAliveServiceConfigFactory(IFactory<ISystemOptionsProvider> providerFactory)
        {
            this.providerFactory = providerFactory;
        }


        /// <summary>
        /// The create.
        /// </summary>
        /// <returns>The <see cref="ThrottledKeepAliveServiceConfig"/>.</returns>
        public ThrottledKeepAliveServiceConfig Create()
        {
            // Each Create call gets a fresh provider, so a changed heartbeat takes effect on the
            // next config built.
            var systemOptionsProvider = this.providerFactory.Create();

            // The heartbeat option is stored in hours as a decimal.
            var heartbeatInterval =
                systemOptionsProvider.GetGlobalOption<ConcurrentLicenseHeartbeatInterval>().Value;

            // Hours become milliseconds, so 1.0 gives 3,600,000 ms and 0.5 gives 1,800,000. Values
            // above about 596 hours overflow an int.
            return new ThrottledKeepAliveServiceConfig(
                (int) (heartbeatInterval*1000*60*60),
                60000,
                60000);
        }
    }
}
