using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Eventing;
using Meldemex.Core.Helpers;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Licensing.Ui;
using Meldemex.Core.Localization;
using Meldemex.Core.ProxyGeneration;
using Meldemex.Core.Reflection;
using Meldemex.Ui.Core.AsyncTasks;
using Meldemex.Ui.Core.Controls.Buttons;
using Meldemex.Ui.Core.ExceptionReporting;
using Ixrorio.DataViewer;
using Ixrorio.DataViewer.AutoUpdate;
using Ixrorio.DataViewer.Menu;
using Ixrorio.DataViewer.Menu.Builders;
using Ixrorio.DataViewer.Menu.Configuration;
using Ixrorio.DataViewer.Menu.MenuActions;
using Ixrorio.DataViewer.Screens.Help;
using Ixrorio.DataViewer.Screens.Shell;
using Xunit;
using static SurveyViewer.Tests.DataViewerChain;

namespace SurveyViewer.Tests
{
    /// <summary>D15, D16, D18: the menu, the About box's licence release, the exception report's texts.</summary>
    public class ShellJobsTests
    {
        [Fact]
        public void D15_menu_is_built_from_the_level_config_and_each_click_goes_to_its_handler()
        {
            var menu = Get<IMenuBuilder>();

            var items = menu.GetMenuItems().ToArray();

            Assert.Equal(new[] { "File: Exit", "Help: About" }, items.Select(i => i.DisplayName + ": " + string.Join(", ", i.Items.Select(c => c.DisplayName))));
            Assert.Empty(menu.GetMenuButtonItems());
            Assert.Equal(new[] { "DatFileView", "SelectDatFileView" }, menu.GetInvisibleMenuItems().Select(i => i.NodeId.MenuNodeLevel.ToString()));

            // ShellMenuActionCommandController.CompleteMenuNavigation: the handler chosen for the node,
            // run with the click's child scope.
            var shell = new Shell();
            var handlers = Get<IFactory<IStrategyChooser<IMenuActionCommandHandlerStrategy>>>().Create(x => x.Set<IShellScreenNavigator>(shell));
            IMenuActionCommandHandlerStrategy For(MenuNodeLevel level) => handlers.Choose(x => x.CanHandle(new MenuNodeId(level)));
            Assert.IsType<CommandMenuActionCommandHandlerStrategy>(For(MenuNodeLevel.File_Exit));
            Assert.IsType<NavigateMenuActionCommandHandlerStrategy>(For(MenuNodeLevel.DatFileView));
            Assert.IsType<NullMenuActionCommandHandlerStrategy>(For(MenuNodeLevel.Help_About));
            Assert.IsType<NullMenuActionCommandHandlerStrategy>(For(MenuNodeLevel.SelectDatFileView));

            For(MenuNodeLevel.File_Exit).Handle(new MenuNodeId(MenuNodeLevel.File_Exit), DataViewerChain.Container.CreateChildContainer(x => x.Set<IShellScreenNavigator>(shell)));
            Assert.Equal(new[] { "exit" }, shell.Calls);
        }

        [Fact]
        public void D16_about_box_releases_the_licence_and_the_root_returns_to_the_licence_screen()
        {
            var licence = Get<ILicenseManager>();
            Assert.False(licence.TryActivate("0123-4567-89AB-CDEF-0123-4567-89AB-CDEF", out var refused));
            Assert.True(refused.StatusState.HasFlag(LicenseStatusState.ServerUnavailable));
            // The root as the container would make it; its proxy cannot be made here (OnItemDropped takes a WPF DragEventArgs).
            var root = new RootViewModel(Get<IFactory<IShellViewModel>>(), Get<IFactory<LicenseViewModel>>(), Get<IFactory<ILicenseManager>>(),
                Get<IAiEventAggregator>(), Get<ILocalizedStrings>(), Get<IAutoUpdater>(), Get<IAsyncTaskProcessor>());
            var shell = new Shell();
            var about = Get<IFactory<AboutViewModel>>().Create(x => x.Set<INotifyOfFlyoutMenuItem>(shell));

            var screensShown = 0;
            root.PropertyChanged += (s, e) => screensShown += e.PropertyName == "ActiveItem" ? 1 : 0;

            about.ReleaseLicenseCommand();

            Assert.IsAssignableFrom<LicenseViewModel>(root.ActiveItem);
            Assert.Equal(1, screensShown);
            Assert.Contains("close flyout", shell.Calls);
            Assert.False(licence.GetLicenseStatusEvaluator().HasBeenActivated());
            Assert.False(licence.TryValidateLicense(out _));
        }

        [Fact]
        public void D18_exception_report_shows_the_data_viewers_texts()
        {
            var strings = Get<ILocalizedStrings>();
            var report = Get<IProxyCreator>().Create<ExceptionViewModel>(Get<IAssemblyInformationProvider>(), strings);

            report.Exception = "System.IO.IOException: disk gone";

            Assert.Equal("Unhandled Exception", report.DisplayName);
            Assert.Equal("An unexpected error occurred. Copy the details below and send them to your support contact.", report.Message);
            Assert.Equal(Get<IAssemblyInformationProvider>().GetAssemblyInformation().VersionNumber, report.AssemblyVersion);
            // The report window's own labels (ExceptionView is WPF and does not open here).
            Assert.Equal(new[] { "See Exception", "Copy to Clipboard" }, new[] { strings["see_exception"], strings["copy_to_clipboard"] });
        }
    }
}
