using System;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core.Data;
using Ixrorio.Core.DataContext;
using Ixrorio.Core.Dsl.ExpressionBuilding;
using Ixrorio.Core.Metadata.MetaModules.Installed;
using Ixrorio.Core.SystemOptions;
using Ixrorio.Contracts.Specification.Reports;
using Ixrorio.Metadata.Bridging;
using Ixrorio.Metadata.Dsl;
using Ixrorio.Metadata.Dsl.DslVariableStrategies;
using Ixrorio.Metadata.FacilitySurvey;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaFacilities.Installed;
using Ixrorio.Metadata.MetaModules;
using Ixrorio.Metadata.MetaModules.Additions;
using Ixrorio.Metadata.MetaModules.Installed;
using Ixrorio.Metadata.MetaParents;
using Ixrorio.Metadata.MetaParents.Additions;
using Ixrorio.Metadata.MetaParents.Installed;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaProperties.Additions;
using Ixrorio.Metadata.MetaProperties.CodeInstalled;
using Ixrorio.Metadata.MetaProperties.DerivedFields;
using Ixrorio.Metadata.MetaProperties.Expressions.Strategies.PickList;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.MetaProperties.Overrides;
using Ixrorio.Metadata.MetaProperties.SelectionExpansion;
using Ixrorio.Metadata.MetaPropertyAttributes;
using Ixrorio.Metadata.MetaPropertyAttributes.Installed;
using Ixrorio.Metadata.MetaPropertyServices;
using Ixrorio.Metadata.MetaScheduling;
using Ixrorio.Metadata.MetaScheduling.Installed;
using Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes;
using Ixrorio.Metadata.MetaSpecification.Model.Filters;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.GraphLayoutTheme;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.SummaryLayoutTheme;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes.DataEntryPromptTheme;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ScenarioGuids;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.SortThemes.SortGuids;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ThemeContentCleanup;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes;
using Ixrorio.Metadata.Security.Menu;
using Ixrorio.Metadata.Security.Menu.MenuNameStrategies;
using Ixrorio.Metadata.Security.Menu.MenuNodeStrategies;
using Ixrorio.Metadata.Series;
using Ixrorio.Metadata.SystemOptions;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata
{
    /// <summary>
    /// Container module of the metadata. The installed (product) metadata is loaded once for the
    /// program (immutables); the metadata merged with the customer's additions and overrides is
    /// built once per connection, in each child container (mutables). The classes marked
    /// ExcludeFromScan are these cached providers, so they are set here as single instances or
    /// read from their meta context instead of being picked up by the convention scan.
    /// </summary>
    public class MetadataRegistry : IImmutableContainerModule, IMutableContainerModule
    {
        public void Configure(IConfigContainer c)
        {
            ConfigureImmutables(c);
            ConfigureMutables(c);
        }

        public void ConfigureImmutables(IConfigContainer c)
        {
            // Set before the scan: the first registration of a plugin type is the one Get uses.
            c.Set<IInstalledMetaModulesItemDataLoader, InstalledMetaModulesItemDataLoader>(true);
            c.Set<IMetaModulesItemTypeInfoProvider, MetaModulesItemTypeInfoProvider>(true);
            c.Set<InstalledMetaModuleProvider>(true);
            c.SetAlias<IInstalledMetaModuleProvider, InstalledMetaModuleProvider>();
            c.SetAlias<IInstalledMetaModuleCodeProvider, InstalledMetaModuleProvider>();
            c.Set<IMetaFacilitiesItemTypeInfoProvider, MetaFacilitiesItemTypeInfoProvider>(true);
            c.Set<IInstalledMetaFacilitiesItemDataLoader, InstalledMetaFacilitiesItemDataLoader>(true);
            c.Set<IInstalledMetaFacilityProvider, InstalledMetaFacilityProvider>(true);
            c.Set<IInstalledMetaParentDataLoader, InstalledMetaParentDataLoader>(true);
            c.Set<IInstalledMetaParentProvider, InstalledMetaParentProvider>(true);
            c.Set<IInstalledMetaPropertiesDataLoader, InstalledMetaPropertiesDataLoader>(true);
            c.Set<IInstalledMetaPropertyAttributesDataLoader, InstalledMetaPropertyAttributesDataLoader>(true);
            c.Set<IMetadataAttributesProvider, MetadataAttributesProvider>(true);
            c.Set<IInstalledMetaSchedulingTypeItemDataLoader, InstalledMetaSchedulingTypeItemDataLoader>(true);
            c.Set<IInstalledMetaTimeBetweenSurveysItemDataLoader, InstalledMetaTimeBetweenSurveysItemDataLoader>(true);
            c.Set<IInstalledMetaLayoutThemesItemsDataLoader, InstalledMetaLayoutThemesItemsDataLoader>(true);
            c.Set<IInstalledLayoutThemesProvider, InstalledLayoutThemesProvider>(true);
            c.Set<IInstalledThemeKeyProvider, InstalledThemeKeyProvider>(true);
            c.Set<IInstalledGraphLayoutThemesProvider, InstalledGraphLayoutThemesProvider>(true);
            c.Set<ICodeInstalledSummaryLayoutThemesProvider, CodeInstalledSummaryLayoutThemesProvider>(true);
            c.Set<IInstalledSortGuidsProvider, InstalledSortGuidsProvider>(true);
            c.Set<IInstalledMetaPromptThemesItemsDataLoader, InstalledMetaPromptThemesItemsDataLoader>(true);
            c.Set<IMetaPromptThemesItemTypeInfoProvider, MetaPromptThemesItemTypeInfoProvider>(true);
            c.Set<ICodeFacilitySpecificOutputInstancesProvider, CodeFacilitySpecificOutputInstancesProvider>(true);
            c.Set<IMetaPropertyRelatedFieldProvider, MetaPropertyRelatedFieldProvider>(true);
            c.Set<IMenuNodeLevelConfig, MenuNodeLevelConfig>(true);
            c.Set<IExpressionContextService, ExpressionContextService>(true);
            c.Set<IDashboardBridgeDefinitionInfoProvider, DashboardBridgeDefinitionInfoProvider>(true);
            c.Set<ILandOnOptions, LandOnOptions>(true);
            // Implementations whose names do not follow the convention.
            c.Set<IDataLevelToStringConverter, DataLevelValueConverter>();

            // Every implementation of the interfaces that callers take as lists or strategies, then
            // the default convention (Foo for IFoo) for the rest.
            new Scanner().Scan(c, s =>
            {
                s.TheCallingAssembly();
                s.AddAllTypesOf<IMetaContextInitializer>();
                s.AddAllTypesOf<ISystemOption>();
                s.AddAllTypesOf<ISystemOptionOverrideStrategy>();
                s.AddAllTypesOf<IMenuNodesStrategy>();
                s.AddAllTypesOf<IMenuNameStrategy>();
                s.AddAllTypesOf<IContinuousFilterHelper>();
                s.AddAllTypesOf<IPropertyKeySelectionExpanderStrategy>();
                s.AddAllTypesOf<IDerivedFieldMetaInfo>();
                s.AddAllTypesOf<ICodeInstalledPropertyConfiguration>();
                s.AddAllTypesOf<IReportRunnerInteraction>();
                s.AddAllTypesOf<IDslVariableResolverStrategy>();
                s.AddAllTypesOf<IDslExpressionSqlStatementBuilderStrategy>();
                s.AddAllTypesOf<ILoadTimeThemeCleanerStrategy>();
                // The DTO readers, under the IDtoDataReader<T> the repositories take.
                s.WithConvention<AllInterfacesConvention>(x => x.IncludeWhen(IsDtoDataReader));
                s.WithDefaultConvention();
            });
        }

        private static bool IsDtoDataReader(Type type)
        {
            return type.GetInterfaces().Any(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(IDtoDataReader<>));
        }

        public void ConfigureMutables(IConfigContainer c)
        {
            c.Set<IAdditionsMetaModuleProvider, AdditionsMetaModuleProvider>(true);
            c.Set<IMetaModuleProvider, MetaModuleProvider>(true);
            c.Set<IAdditionsMetaParentProvider, AdditionsMetaParentProvider>(true);
            c.Set<IFlattenedMetaParentProvider, FlattenedMetaParentProvider>(true);
            c.Set<IMetaParentProviderReverseAttributeIndex, MetaParentProviderReverseAttributeIndex>(true);
            c.Set<IMetaParentProvider, MetaParentProvider>(true);
            c.Set<IMetaParentKeyForDataLevelAndFacilityCode, MetaParentKeyForDataLevelAndFacilityCode>(true);
            c.Set<IMetaFacilityProvider, MetaFacilityProvider>(true);
            c.Set<ICodeInstalledMetaPropertiesProvider, CodeInstalledMetaPropertiesProvider>(true);
            c.Set<IInstalledMetaPropertiesProvider, InstalledMetaPropertiesProvider>(true);
            c.Set<IAdditionsMetaPropertiesProvider, AdditionsMetaPropertiesProvider>(true);
            c.Set<IOverridesMetaPropertiesProvider, OverridesMetaPropertiesProvider>(true);
            c.Set<IFlattenMetaPropertiesProviderDataInitializer, FlattenMetaPropertiesProviderDataInitializer>(true);
            c.Set<IFlattenMetaPropertiesProvider, FlattenMetaPropertiesProvider>(true);
            c.Set<IMetaPropertyProviderReverseAttributeIndex, MetaPropertyProviderReverseAttributeIndex>(true);
            c.Set<IMetaPropertyProviderService, MetaPropertyProviderService>(true);
            c.Set<IMetaPropertyProvider, MetaPropertyProvider>(true);
            c.Set<IMetaPropertyProviderModel, MetaPropertyProviderModel>(true);
            c.Set<IDynamicPickListParentKeyProvider, DynamicPickListParentKeyProvider>(true);
            c.Set<IAdditionsFacilitySpecificOutputInstancesProvider, AdditionsFacilitySpecificOutputInstancesProvider>(true);
            c.Set<IOverridesFacilitySpecificOutputInstancesProvider, OverridesFacilitySpecificOutputInstancesProvider>(true);
            c.Set<IFacilitySpecificOutputInstancesProvider, FacilitySpecificOutputInstancesProvider>(true);
            c.Set<ILayoutOverridesProvider, LayoutOverridesProvider>(true);
            c.Set<ILayoutThemesProvider, LayoutThemesProvider>(true);
            c.Set<IOverridesGraphLayoutThemesProvider, OverridesGraphLayoutThemesProvider>(true);
            c.Set<IOverrideSummaryLayoutThemesProvider, OverrideSummaryLayoutThemesProvider>(true);
            c.Set<IScenarioGuidsProvider, ScenarioGuidsProvider>(true);
            c.Set<ISeriesSelectionProvider, SeriesSelectionProvider>(true);
            c.Set<IMenuAccessSecurityResolver, MenuAccessSecurityResolver>(true);
            // The providers the meta context initializers build, each in its own transaction, are
            // read from their key's context, so expiring a key reaches every consumer.
            FromContext<IUserHasTelluricProvider>(c, CacheKey.UserProfileId);
            FromContext<IAdditionsAttributeLayoutThemeProvider>(c, CacheKey.MetaAttributes);
            FromContext<IOverridesAttributeLayoutThemesProvider>(c, CacheKey.MetaAttributes);
            FromContext<IAttributeLayoutThemesProvider>(c, CacheKey.MetaAttributes);
            FromContext<IFacilitySurveyFolderProvider>(c, CacheKey.FacilitySurvey);
            FromContext<IMetaSchedulingTypeProvider>(c, CacheKey.MetaScheduling);
            FromContext<IMetaTimeBetweenSurveysProvider>(c, CacheKey.MetaScheduling);
            FromContext<IHierarchyLevelScheduleSettingProvider>(c, CacheKey.MetaScheduling);
            FromContext<IScheduleDefinitionProvider>(c, CacheKey.MetaSchedulingDefinitions);
            FromContext<IFacilityThemesProvider>(c, CacheKey.FacilityThemes);
            FromContext<ISystemOptionsProvider>(c, CacheKey.SystemOptions);
            FromContext<ISystemOptionsCache>(c, CacheKey.SystemOptions);
        }

        private static void FromContext<T>(IConfigContainer c, CacheKey cacheKey)
        {
            c.Set<T>(x => x.Get<IMetaContextProvider>().GetMetaContext(cacheKey).Get<T>());
        }
    }
}
