using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Threading;

namespace Meldemex.Core.Licensing.Contracts
{
    /// <summary>
    /// Registers the licensing services in two groups. The immutable group cannot be swapped out.
    /// The mutable group can be replaced by a custom registry.
    /// </summary>
    public class LicensingContractsRegistry : IContainerModule, IImmutableContainerModule, IMutableContainerModule
    {
        public void Configure(IConfigContainer c)
        {
            //Build all the dependencies that can not be replaced.
            ConfigureImmutables(c);

            //Build all the dependencies that can be replaced by the custom registry.
            ConfigureMutables(c);
        }

        public void ConfigureImmutables(IConfigContainer c)
        {
            // These registrations are in the immutable group, so a custom registry cannot override
            // them.
            c.Set<IParallelTaskProcessor, ParallelTaskProcessor>();
            c.Set<ILicensingTrustedStorageLocationProvider, InMemoryLicensingTrustedStorageLocationProvider>();

            // Auto scan the assembly for any ILicensingCapabilityRequestOptionsFactoryStrategy strategy.
            new Scanner().Scan(c, s =>
                {
                    // The scan covers only the assembly that makes the call. Strategies defined in
                    // other assemblies are not picked up by this scan.
                    s.TheCallingAssembly();
                    s.AddAllTypesOf<ILicensingCapabilityRequestOptionsFactoryStrategy>();
                    s.AddAllTypesOf<ICapabilityResponseStatusFactoryStrategy>();
                    s.WithDefaultConvention();
                }
            );
        }

        public void ConfigureMutables(IConfigContainer container)
        {
            // Registered as mutable so that a custom registry can replace it.
            container.Set<ILicenseManager, LicenseManager>(true);
            container.Set<ITrustedStorageLocationProvider, AIUserProfileTrustedStorageLocationProvider>();
        }
    }
}
