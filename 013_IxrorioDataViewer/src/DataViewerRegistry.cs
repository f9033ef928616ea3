/*
 * Registers the DataViewer's services with the container: a fixed set of
 * interface-to-implementation bindings, one prebuilt message box manager, then an assembly scan
 * that picks up views, view models and the implementations of the strategy, creator and handler
 * interfaces listed. Configure only forwards to ConfigureImmutables, so every registration happens
 * in that one pass. Some bindings pass true and others do not, and the scan runs last, after all
 * the explicit bindings.
 */
using System;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Eventing;
using Meldemex.Core.Localization;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Reflection;
using Meldemex.Ui.Core.AsyncTasks;
using Meldemex.Ui.Core.MVVM;
using Ixrorio.Core.Dsl;
using Ixrorio.Core.Matrix;
using Ixrorio.DataViewer.BootStrapping;
using Ixrorio.DataViewer.Domain.Tracking;
using Ixrorio.DataViewer.License;
using Ixrorio.DataViewer.Menu;
using Ixrorio.DataViewer.Menu.Configuration;
using Ixrorio.DataViewer.Menu.MenuActions;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Metadata.Dsl;
using Ixrorio.DataViewer.Metadata.Dsl.DslVariableStrategies;
using Ixrorio.DataViewer.Metadata.MatrixProperties.DataExtractors;
using Ixrorio.DataViewer.Screens;
using Ixrorio.DataViewer.Screens.Composition.Strategies;
using Ixrorio.DataViewer.Screens.Controls.Grid;
using Ixrorio.DataViewer.Screens.Coordinators;
using Ixrorio.DataViewer.Screens.Strategies;
using Ixrorio.DataViewer.Screens.Viewer.Validation;
using Ixrorio.DataViewer.Ui.Controls.Grid.Dyna;
using Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Composition;
using Ixrorio.DataViewer.Ui.Controls.Input;
using Ixrorio.DataViewer.Ui.Core.Controls;
using Ixrorio.DataViewer.AutoUpdate;
using Meldemex.Core.Licensing.Ui;


namespace Ixrorio.DataViewer
{
    public partial class DataViewerRegistry : IImmutableContainerModule
    {
        /// <summary>
        /// Entry point for the container module; it adds nothing of its own and hands the same
        /// container to ConfigureImmutables.
        /// </summary>
        public void Configure(IConfigContainer c)
        {
            ConfigureImmutables(c);
        }

        public void ConfigureImmutables(IConfigContainer c)
        {
            c.Set<Caliburn.Micro.IWindowManager, Caliburn.Micro.WindowManager>();

            c.Set<IAsyncTaskProcessor, AsyncTaskProcessor>(true);

            // Registered as an instance rather than a type, built by CreateMessageBoxManager from
            // the same container that is being configured.
            c.Set<IMessageBoxManager>(CreateMessageBoxManager(c));
            // One instance: the bootstrapper hooks its update events and RootViewModel runs it.
            c.Set<IAutoUpdater, AutoUpdater>(true);


            c.Set<IMenuNodeLevelConfig, MenuNodeLevelConfig>(true);
            c.Set<ILocalizedStringsResourceManagerProvider, LocalizedStringsResourceManagerProvider>(true);
            c.Set<IMatrixOnAfterValueEditListener, DataViewerMatrixOnAfterValueEditListener>();

            c.Set<IApplicationFeatureProvider, DataViewerApplicationFeatureProvider>();
            c.Set<ILocallyStoredSettingsRepository, DataViewerLocallyStoredSettingsRepository>();
            c.Set<IActivationIdValidator, DataViewerActivationIdValidator>();

            c.Set<IColumnDescriptorProviderModel, ColumnDescriptorProviderModel>(true);
            c.Set<IColumnDescriptorProviderModelConfig, ColumnDescriptorProviderModelConfig>();

            // The scan starts only after every explicit Set call above has run.
            new Scanner().Scan(c, s =>
            {
                s.TheCallingAssembly();
                // Both suffix tests are needed: RootViewModel ends with ViewModel but not with
                // View, while RootView ends with View, so each kind of screen class is matched by
                // one of the two tests.
                s.WithConcreteTypeConvention(z => z.IncludeWhen(
                    t =>
                        t.Name.EndsWith("ViewModel")
                        || t.Name.EndsWith("View")
                    ));
                // Each AddAllTypesOf line names an interface whose implementations the scan
                // gathers from the calling assembly, so another interface of this kind needs its
                // own line here.
                s.AddAllTypesOf<IMenuActionCommandStrategy>();
                s.AddAllTypesOf<IMenuActionCommandHandlerStrategy>();
                s.AddAllTypesOf<IViewModelFromMenuItemFactory>();
                s.AddAllTypesOf<IAssemblyInformationProvider>();
                s.AddAllTypesOf<AutoTrackModel>();
                s.AddAllTypesOf<IDataViewerMatrixColumnCreator>();
                s.AddAllTypesOf<IDynaInputCreator>();
                s.AddAllTypesOf<IDynaColumnCreator>();
                s.AddAllTypesOf<IDslVariableResolverStrategy>();
                s.AddAllTypesOf<IFileLoadingStrategy>();
                s.AddAllTypesOf<IHeaderFileLoadingStrategy>();
                s.AddAllTypesOf<IPickListLoadingStrategy>();
                s.AddAllTypesOf<IReadingsValidationStrategy>();
                s.AddAllTypesOf<IRowExtractionStrategy>();
                s.AddAllTypesOf<IColumnExtractionStrategy>();
                s.AddAllTypesOf<IInputDescriptorCreationStrategy>();
                s.AddAllTypesOf<IFieldComputerReadingDataExtractor>();
                s.AddAllTypesOf<IDynaMenuItemHandler>();
                s.WithDefaultConvention();
            });
        }
    }
}
