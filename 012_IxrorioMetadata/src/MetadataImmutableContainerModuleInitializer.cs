/*
 * Fills the immutable metadata providers at container start-up by handing one Initialize call per
 * installed provider, eight in all, to a parallel task processor. Initialize and
 * InitializeImmutables block on the task from InitializeImmutablesAsync, and InitializeAsync
 * returns that same task, so all four entry points do identical work. Nothing here orders the
 * eight providers relative to each other.
 */
namespace Ixrorio.Metadata
{
    using System.Threading.Tasks;
    using Meldemex.Core.Container;
    using Meldemex.Core.Threading;
    using MetaFacilities.Installed;
    using MetaModules.Installed;
    using MetaParents.Installed;
    using MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme;
    using MetaSpecification.Model.OutputClasses.LayoutThemes.GraphLayoutTheme;
    using MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme;
    using MetaSpecification.Model.OutputClasses.SortThemes.SortGuids;

    public class MetadataImmutableContainerModuleInitializer : IImmutableContainerModuleInitializer
    {
        /// <summary>
        /// The processor that runs the work, followed by the eight providers whose Initialize it
        /// calls.
        /// </summary>
        private readonly IParallelTaskProcessor parallelTaskProcessor;
        private readonly IInstalledMetaModuleProvider installedMetaModuleProvider;
        private readonly IInstalledMetaFacilityProvider installedMetaFacilityProvider;
        private readonly IInstalledMetaParentProvider installedMetaParentProvider;
        private readonly IInstalledThemeKeyProvider installedThemeKeyProvider;
        private readonly IInstalledLayoutThemesProvider installedLayoutThemesProvider;
        private readonly IInstalledGraphLayoutThemesProvider installedGraphLayoutThemesProvider;
        private readonly IInstalledSortGuidsProvider installedSortGuidsProvider;
        private readonly ICodeInstalledSummaryLayoutThemesProvider codeInstalledSummaryLayoutThemesProvider;

        public MetadataImmutableContainerModuleInitializer(
                    IParallelTaskProcessor parallelTaskProcessor,
                    IInstalledMetaModuleProvider installedMetaModuleProvider,
                    IInstalledMetaFacilityProvider installedMetaFacilityProvider,
                    IInstalledMetaParentProvider installedMetaParentProvider,
                    IInstalledThemeKeyProvider installedThemeKeyProvider,
                    IInstalledLayoutThemesProvider installedLayoutThemesProvider,
                    IInstalledGraphLayoutThemesProvider installedGraphLayoutThemesProvider,
                    IInstalledSortGuidsProvider installedSortGuidsProvider,
                    ICodeInstalledSummaryLayoutThemesProvider codeInstalledSummaryLayoutThemesProvider)
{
            this.parallelTaskProcessor = parallelTaskProcessor;
            this.installedMetaModuleProvider = installedMetaModuleProvider;
            this.installedMetaFacilityProvider = installedMetaFacilityProvider;
            this.installedMetaParentProvider = installedMetaParentProvider;
            this.installedThemeKeyProvider = installedThemeKeyProvider;
            this.installedLayoutThemesProvider = installedLayoutThemesProvider;
            this.installedGraphLayoutThemesProvider = installedGraphLayoutThemesProvider;
            this.installedSortGuidsProvider = installedSortGuidsProvider;
            this.codeInstalledSummaryLayoutThemesProvider = codeInstalledSummaryLayoutThemesProvider;
        }

        public void Initialize()
        {
            // Wait blocks the caller until the task completes; if it fails, Wait throws an
            // AggregateException that wraps the error.
            InitializeAsync().Wait();
        }

        public Task InitializeAsync()
        {
            // Adds nothing of its own and forwards to the immutable-stage task.
            return InitializeImmutablesAsync();
        }

        public void InitializeImmutables()
        {
            // Does exactly what Initialize does.
            InitializeImmutablesAsync().Wait();
        }

        public Task InitializeImmutablesAsync()
        {
            // Each provider's Initialize is wrapped in its own lambda, so the processor, not this
            // method, decides how the eight calls are scheduled.
            return parallelTaskProcessor.ExecuteAsync(
                () => installedMetaModuleProvider.Initialize(),
                () => installedMetaFacilityProvider.Initialize(),
                () => installedMetaParentProvider.Initialize(),
                () => installedThemeKeyProvider.Initialize(),
                () => installedLayoutThemesProvider.Initialize(),
                () => installedGraphLayoutThemesProvider.Initialize(),
                () => installedSortGuidsProvider.Initialize(),
                () => codeInstalledSummaryLayoutThemesProvider.Initialize());
        }
    }
}
