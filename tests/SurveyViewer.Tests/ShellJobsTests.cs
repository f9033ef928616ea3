using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Threading;
using Meldemex.Core;
using Meldemex.Core.Container;
using Meldemex.Core.Eventing;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Licensing.Ui;
using Meldemex.Core.Localization;
using Meldemex.Core.Reflection;
using Meldemex.Ui.Core.AsyncTasks;
using Meldemex.Ui.Core.Controls.Buttons;
using Meldemex.Ui.Core.ExceptionReporting.Services;
using Ixrorio.DataViewer;
using Ixrorio.DataViewer.AutoUpdate;
using Ixrorio.DataViewer.Menu.Builders;
using Ixrorio.DataViewer.Screens.Help;
using Ixrorio.DataViewer.Screens.Shell;
using Xunit;
using static SurveyViewer.Tests.DataViewerChain;

namespace SurveyViewer.Tests
{
    /// <summary>
    /// The licence screen, the shell's menu buttons and About flyout, the About box's
    /// licence release, the SQL error texts of the exception report.
    /// </summary>
    public class ShellJobsTests
    {
        [Fact]
        public void Licence_screen_shows_the_device_the_programs_key_rule_and_the_servers_refusal_in_the_programs_texts()
        {
            // RootViewModel.OnInitialize: the licence does not validate, so the licence screen is made (and initialized).
            Assert.False(Get<IFactory<ILicenseManager>>().Create().TryValidateLicense(out _));
            var screen = Get<IFactory<LicenseViewModel>>().Create();

            Assert.EndsWith("|5E1A77C3", screen.DeviceId);
            Assert.Equal(LicenseStates.NotActivated, screen.LicenseState);
            Assert.Equal("Enter Product Key", screen.Header);
            Assert.Equal("To use the application enter product key for this device.", screen.Status);

            // The DataViewer's own validator refuses a key that names a licence server instance.
            screen.ActivationId = "0123-4567-89AB-CDEF-0123-4567-89AB-CDEF-STAGE01";
            screen.EnterActivationIdCommand();
            Assert.True(SpinWait.SpinUntil(() => !screen.IsBusy, 5000));
            Assert.Equal(LicenseStates.InvalidProductKey, screen.LicenseState);
            Assert.Equal("Invalid product key entered. Select \"Ok\" to try another key.", screen.Status);

            screen.ActivationId = " 0123-4567-89AB-CDEF-0123-4567-89AB-CDEF ";
            screen.EnterActivationIdCommand();
            Assert.True(SpinWait.SpinUntil(() => !screen.IsBusy, 5000));
            Assert.Equal("0123-4567-89AB-CDEF-0123-4567-89AB-CDEF", screen.ActivationId);
            Assert.Equal(LicenseStates.ServerUnavailable, screen.LicenseState);
            Assert.Equal("License server currently unavailable", screen.Header);

            screen.CheckCurrentLicenseKeyCommand();
            Assert.True(SpinWait.SpinUntil(() => !screen.IsBusy, 5000));
            Assert.Equal(LicenseStates.NotActivated, screen.LicenseState);
            Assert.False(Get<ILicenseManager>().GetLicenseStatusEvaluator().HasBeenActivated());
        }

        [Fact]
        public void Shell_shows_the_configured_menu_buttons_and_opens_the_about_flyout()
        {
            // ShellViewModel itself does not load here (OnItemDropped takes WPF's DragEventArgs), nor does
            // its home screen (DataFileRegionViewModel), and Exit ends in Application.Current.Shutdown:
            // Initialize's menu buttons and AboutCommand's steps are run through the registered classes.
            Assert.Empty(Get<IMenuBuilder>().GetMenuButtonItems());

            var flyoutButton = new Shell();
            var about = Get<IFactory<AboutViewModel>>().Create(x => x.Set<INotifyOfFlyoutMenuItem>(flyoutButton));
            flyoutButton.Open();
            about.Initialize();

            Assert.Equal(new[] { "open flyout" }, flyoutButton.Calls);
            Assert.Equal("About Survey Viewer", about.DisplayName);
            Assert.Equal(Get<IAssemblyInformationProvider>().GetAssemblyInformation().VersionNumber, about.VersionNumber);
            Assert.True(SpinWait.SpinUntil(() => about.DeviceId != null, 5000));
            Assert.EndsWith("|5E1A77C3", about.DeviceId);
        }

        [Fact]
        public void About_box_releases_the_licence_and_the_root_returns_to_the_licence_screen()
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

        /// <summary>
        /// ExceptionManager.Report's SQL step, run through the manager the bootstrapper hands to the event
        /// manager: Report itself does not compile here (it shows WPF's ExceptionView), so its private steps
        /// are called in its order.
        /// </summary>
        [Fact]
        public void Sql_errors_get_their_texts_and_only_connection_failures_end_the_program()
        {
            var manager = Get<IFactory<IExceptionManager>>().Create();
            string Report(int number, out bool endsProgram)
            {
                var failure = new InvalidOperationException("load failed", new AiException(Sql(number), "query failed"));
                var sql = typeof(ExceptionManager).GetMethod("GetSqlException", Private).Invoke(manager, new object[] { failure });
                var args = new[] { sql, null };
                var text = (string)typeof(ExceptionManager).GetMethod("GetSqlExceptionText", Private).Invoke(manager, args);
                endsProgram = (bool)args[1];
                return text;
            }

            Assert.Equal("SQL Server error 4060, verify the initial catalog is correct." + Environment.NewLine
                + "The database server could not be reached.", Report(4060, out var ends));
            Assert.True(ends);
            Assert.Equal("SQL Server error 1088, verify the user has the correct permissions." + Environment.NewLine
                + "You do not have permission to use the database.", Report(1088, out ends));
            Assert.False(ends);
        }

        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>A SqlException with one error of the number (the class has no public constructor).</summary>
        private static SqlException Sql(int number)
        {
            var error = typeof(SqlError).GetConstructors(Private).First();
            var args = error.GetParameters().Select(p => p.ParameterType == typeof(string) ? "" : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
            args[0] = number;
            var errors = (SqlErrorCollection)Activator.CreateInstance(typeof(SqlErrorCollection), true);
            typeof(SqlErrorCollection).GetMethod("Add", Private).Invoke(errors, new[] { error.Invoke(args) });
            return (SqlException)typeof(SqlException).GetMethod("CreateException", Private, null, new[] { typeof(SqlErrorCollection), typeof(string) }, null)
                .Invoke(null, new object[] { errors, "" });
        }
    }
}
