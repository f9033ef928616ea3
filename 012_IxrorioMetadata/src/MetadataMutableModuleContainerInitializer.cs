/*
 * Warms the mutable metadata providers by creating each one through its factory and making one
 * call on it, with all six calls handed together to the parallel task processor. Initialize and
 * InitializeMutables block on InitializeMutablesAsync, and InitializeAsync returns that task
 * unchanged. The getters' return values are discarded, so those calls run only for their side
 * effects.
 */
namespace Ixrorio.Metadata
{
    using System.Threading.Tasks;
    using Meldemex.Core.Container;
    using Meldemex.Core.Threading;
    using MetaFacilities;
    using MetaModules;
    using MetaProperties.Installed;
    using MetaScheduling;

    public class MetadataMutableModuleContainerInitializer : IMutableContainerModuleInitializer
    {
        private readonly IParallelTaskProcessor _parallelTaskProcessor;
        /// <summary>
        /// These are factories rather than instances: Create runs inside each lambda, so each
        /// provider is obtained when its task runs.
        /// </summary>
        private readonly IFactory<IMetaModuleProvider> _metaModuleProvider;
        private readonly IFactory<IInstalledMetaPropertiesProvider> _installedMetaPropertiesProvider;
        private readonly IFactory<IMetaFacilityProvider> _metaFacilityProvider;
        private readonly IFactory<IMetaSchedulingTypeProvider> _metaSchedulingTypeProvider;
        private readonly IFactory<IMetaTimeBetweenSurveysProvider> _metaTimeBetweenSurveysProvider;
        private readonly IFactory<IMetaPropertyProviderModel> _metaPropertyProviderModel;

        public MetadataMutableModuleContainerInitializer(
                    IParallelTaskProcessor parallelTaskProcessor,
                    IFactory<IMetaModuleProvider> metaModuleProvider,
                    IFactory<IInstalledMetaPropertiesProvider> installedMetaPropertiesProvider,
                    IFactory<IMetaFacilityProvider> metaFacilityProvider,
                    IFactory<IMetaSchedulingTypeProvider> metaSchedulingTypeProvider,
                    IFactory<IMetaTimeBetweenSurveysProvider> metaTimeBetweenSurveysProvider,
                    IFactory<IMetaPropertyProviderModel> metaPropertyProviderModel)
        {
            _parallelTaskProcessor = parallelTaskProcessor;
            _metaModuleProvider = metaModuleProvider;
            _installedMetaPropertiesProvider = installedMetaPropertiesProvider;
            _metaFacilityProvider = metaFacilityProvider;
            _metaSchedulingTypeProvider = metaSchedulingTypeProvider;
            _metaTimeBetweenSurveysProvider = metaTimeBetweenSurveysProvider;
            _metaPropertyProviderModel = metaPropertyProviderModel;
        }

        public void Initialize()
        {
            // Wait blocks until the task completes and throws an AggregateException if it fails.
            InitializeAsync().Wait();
        }

        public Task InitializeAsync()
        {
            return InitializeMutablesAsync();
        }

        public void InitializeMutables()
        {
            InitializeMutablesAsync().Wait();
        }

        public Task InitializeMutablesAsync()
        {
            // GetModuleCodes, GetFacilityCodes and GetAllParents are called only for what they do,
            // and their results are thrown away. If the factory yields the
            // MetaPropertyProviderModel of this assembly, GetAllParents fetches the parent keys,
            // but its lazy Select builds no ParentModel because the result is never enumerated.
            return _parallelTaskProcessor.ExecuteAsync(
                () => _metaModuleProvider.Create().GetModuleCodes(),
                () => _installedMetaPropertiesProvider.Create().Initialize(),
                () => _metaFacilityProvider.Create().GetFacilityCodes(),
                () => _metaSchedulingTypeProvider.Create().Initialize(),
                () => _metaTimeBetweenSurveysProvider.Create().Initialize(),
                () => _metaPropertyProviderModel.Create().GetAllParents());
        }
    }
}
