using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Caliburn.Micro;
using Meldemex.Core;
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Helpers;
using Meldemex.Core.Licensing;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Licensing.Ui;
using Meldemex.Core.Localization;
using Meldemex.Core.Reflection;
using Meldemex.Core.Settings;
using Meldemex.Ui.Core;
using Meldemex.Ui.Core.App;
using Meldemex.Ui.Core.AsyncTasks;
using Meldemex.Ui.Core.Bootstrap.Resources;
using Meldemex.Ui.Core.Commands;
using Meldemex.Ui.Core.Controls.Buttons;
using Meldemex.Ui.Core.ExceptionReporting.Services;
using Meldemex.Ui.Core.MVVM;
using Ixrorio.Contracts.DataViewer;
using Ixrorio.Core;
using Ixrorio.Core.Dsl;
using Ixrorio.Core.Matrix;
using Ixrorio.DataViewer;
using Ixrorio.DataViewer.AutoUpdate;
using Ixrorio.DataViewer.BootStrapping;
using Ixrorio.DataViewer.Core.Dsl.Compiler;
using Ixrorio.DataViewer.Domain.Tracking;
using Ixrorio.DataViewer.FileIO;
using Ixrorio.DataViewer.License;
using Ixrorio.DataViewer.Menu;
using Ixrorio.DataViewer.Menu.Configuration;
using Ixrorio.DataViewer.Menu.MenuActions;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Metadata.Dsl.DslVariableStrategies;
using Ixrorio.DataViewer.Metadata.MatrixProperties.DataExtractors;
using Ixrorio.DataViewer.Screens.Composition.Strategies;
using Ixrorio.DataViewer.Screens.Controls.Grid;
using Ixrorio.DataViewer.Screens.Coordinators;
using Ixrorio.DataViewer.Screens.Shell;
using Ixrorio.DataViewer.Screens.Strategies;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Screens.Viewer.Controllers;
using Ixrorio.DataViewer.Screens.Viewer.Validation;
using Ixrorio.DataViewer.Ui.Controls.Grid.Dyna;
using Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Composition;
using Ixrorio.DataViewer.Ui.Controls.Input;
using Ixrorio.DataViewer.Ui.Core.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SurveyViewer.Tests
{
    /// <summary>The system drive's serial number, which the device id is made from (no such drive here).</summary>
    public class SystemDrive : ISystemDriveSerialNumberProvider
    {
        public string GetOSHardDriveSerialNumber() => "5E1A77C3";
        public string GetCryptoOSHardDriveSerialNumber() => "5E1A77C3";
        public string GetHardDriveSerialNumber(string driveLetter) => "5E1A77C3";
    }

    /// <summary>
    /// What the shell and the region view model hand the flyouts and menu actions: the flyout button,
    /// the flyout pane, the sort and column-change handlers, the screen navigator.
    /// </summary>
    public class Shell : INotifyOfFlyoutMenuItem, IHandleFlyoutPane, IHandleSortIndex, IHandleColumnChange, IShellScreenNavigator
    {
        public readonly List<string> Calls = new List<string>();
        public void Close() => Calls.Add("close flyout");
        public void Open() => Calls.Add("open flyout");
        public bool IsOpen() => false;
        public object DataContext => null;
        public void HandleFlyout(INotifyOfFlyoutMenuItem item, IFlyoutViewModel screen) => Calls.Add("flyout");
        public void HandleCloseFlyout() => Calls.Add("close pane");
        public void NotifyOfSortIndex(int index) => Calls.Add("sort " + index);
        public void HandleColumnChooserChange(bool closeFlyout = true) => Calls.Add("columns " + closeFlyout);
        public void Navigate(IViewModelFromMenuItem screen) => Calls.Add("navigate");
        public IAsyncTaskProcessor AsyncTaskProcessor => null;
        public void ExitCommand() => Calls.Add("exit");
        public void CloseItemsAllOrNothing(Action closedAll, Action closedNone) => closedAll();
        public IObservableCollection<IViewModelFromMenuItem> Items => null;
        public string ViewerContextName { get; set; }
        public bool IsBusy { get; set; }
        public string BusyContent { get; set; }
        public AsyncTaskStatus AsyncTaskStatus { get; set; }
    }

    /// <summary>
    /// The program's container as DataViewerBootstrapper builds it, in DataViewerAssemblies' order:
    /// 001, 008, 009 scanned with their registries; 013's and 006's registries; 004 and 003 scanned;
    /// 005's registry. The three WPF assemblies' registries are made the way they make them, over the
    /// types that load here (their own scan, Assembly.GetTypes, fails for want of PresentationFramework).
    /// Set first, so they win: no message boxes (WPF) and the drive serial from the test (no system
    /// drive here). The licence settings are the program's encrypted file under local application data,
    /// which Mono takes from XDG_DATA_HOME: for these tests a new temp folder, deleted when they end.
    /// The licence server is the refusing stand-in.
    /// </summary>
    public static class DataViewerChain
    {
        public static readonly Lazy<IContainer> Root = new Lazy<IContainer>(() =>
        {
            var home = Path.Combine(Path.GetTempPath(), "dataviewer-home-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            EventHandler deleteHome = (s, e) => { try { Directory.Delete(home, true); } catch (IOException) { } };
            AppDomain.CurrentDomain.DomainUnload += deleteHome;
            AppDomain.CurrentDomain.ProcessExit += deleteHome;
            var root = new AiCoreBootstrapper().Initialize(
                new[] { typeof(AiCoreRegistry).Assembly, typeof(CoreRegistry).Assembly, typeof(CoreDslRegistry).Assembly },
                c =>
                {
                    c.Set<IMessageBoxManager>(x => null);
                    c.Set<ISystemDriveSerialNumberProvider>(new SystemDrive());
                }, s => s.LookForModules());
            DataViewerRegistry(root);
            UiCoreRegistry(root);
            foreach (var assembly in new[] { typeof(LicenseManager).Assembly, typeof(LicensingRegistry).Assembly })
                new Scanner().Scan(root, s => { s.Assembly(assembly); s.AddAllTypesOf<IApplicationSetting>(); s.LookForModules(); });
            root.Set<ILicenseStatusToLicenseViewMessageStateMapper, LicenseStatusToLicenseViewMessageStateMapper>();
            ScanLoadable(root, typeof(LicensingUiRegistry).Assembly, s =>
            {
                s.WithConvention<AllInterfacesConvention>(z => z.IncludeWhen(t => t.Name.EndsWith("ViewModel") || t.Name.EndsWith("View")));
                s.WithDefaultConvention();
            });
            return root.FreezeInstance().CreateChildContainer();
        });

        public static IContainer Container => Root.Value;

        public static T Get<T>() => Root.Value.Get<T>();

        /// <summary>
        /// DatFileOpenController.GetDatFileContent for a DAT, with DatFileLoadingStrategy.Load's steps
        /// run in its order through the registered classes: Load itself cannot be compiled here (it
        /// calls IMessageBoxManager.ShowWarning(string, MessageBoxButton), a PresentationFramework type).
        /// </summary>
        public static DatFileContent OpenDat(string dat)
        {
            var frames = Get<IDatFileParser>().ParseData(dat).Frames.ToArray();
            var pickLists = Get<IPickListDictionaryBuilder>().ReadPickLists(dat, frames);
            var sorts = Get<IDatSortItemsLoader>().Load(dat);
            var header = Get<IHeaderFileLoader>().Load(dat);
            var hist = Path.ChangeExtension(dat, ".hist");
            return new DatFileContent
            {
                DatFileName = Path.GetFileName(dat), DatFilePath = dat, Frames = frames, Header = header,
                PickLists = new PickListCollection(pickLists), Sorts = sorts,
                History = Get<IStrategyChooser<IFileLoadingStrategy>>().Choose(x => x.CanHandle(hist))?.Load(hist)
            };
        }

        /// <summary>The facade as DataFileRegionViewModel.OpenDataFileContext makes it.</summary>
        public static IFieldDataFacade Facade(DatFileContent content) =>
            Get<IFactory<IFieldDataFacade>>().Create(x => x.Set(content).Set(Get<IDataViewerExpressionCompiler>()));

        /// <summary>DataViewerRegistry.ConfigureImmutables: its registrations and its scan.</summary>
        private static void DataViewerRegistry(IConfigContainer c)
        {
            c.Set<IWindowManager, WindowManager>();
            c.Set<IAsyncTaskProcessor, AsyncTaskProcessor>(true);
            c.Set<IAutoUpdater, AutoUpdater>(true);
            c.Set<IMenuNodeLevelConfig, MenuNodeLevelConfig>(true);
            c.Set<ILocalizedStringsResourceManagerProvider, LocalizedStringsResourceManagerProvider>(true);
            c.Set<IMatrixOnAfterValueEditListener, DataViewerMatrixOnAfterValueEditListener>();
            c.Set<IApplicationFeatureProvider, DataViewerApplicationFeatureProvider>();
            c.Set<ILocallyStoredSettingsRepository, DataViewerLocallyStoredSettingsRepository>();
            c.Set<IActivationIdValidator, DataViewerActivationIdValidator>();
            c.Set<IColumnDescriptorProviderModel, ColumnDescriptorProviderModel>(true);
            c.Set<IColumnDescriptorProviderModelConfig, ColumnDescriptorProviderModelConfig>();
            ScanLoadable(c, typeof(DataViewerRegistry).Assembly, s =>
            {
                s.WithConcreteTypeConvention(z => z.IncludeWhen(t => t.Name.EndsWith("ViewModel") || t.Name.EndsWith("View")));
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

        /// <summary>AiUiCoreRegistry.ConfigureImmutables.</summary>
        private static void UiCoreRegistry(IConfigContainer c)
        {
            c.Set<IApplicationEventManager, ApplicationEventManager>(true);
            c.Set<IDispatcher, DispatcherProxy>(true);
            ScanLoadable(c, typeof(AiUiCoreRegistry).Assembly, s =>
            {
                s.AddAllTypesOf<IResourceConvention>();
                s.WithDefaultConvention();
            });
        }

        private static bool Loads(Type type)
        {
            try { return typeof(object).IsAssignableFrom(type); }
            catch (TypeLoadException) { return false; }
        }

        /// <summary>Scanner.Scan's conventions over the types of the assembly that load here (with their fields).</summary>
        private static void ScanLoadable(IConfigContainer c, Assembly assembly, Action<IScanConfig> scan)
        {
            Type[] types;
            try { types = assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null && Loads(t)).ToArray(); }
            var config = new ScanConfig();
            scan(config);
            foreach (var convention in config.GetConventions())
            {
                var conventionConfig = new ConventionConfig();
                convention.Config(conventionConfig);
                foreach (var type in types.Where(t => conventionConfig.GetIncludeWhens().Any(x => x(t))
                    && !conventionConfig.GetExcludeWhens().Any(x => x(t)) && !t.IsDefined(typeof(ExcludeFromScanAttribute), true)))
                    convention.Convention.Register(c, type);
            }
        }
    }
}
