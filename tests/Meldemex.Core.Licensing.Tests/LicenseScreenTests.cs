using System;
using System.Threading;
using Meldemex.Core.Container;
using Meldemex.Core.Eventing;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Licensing.Ui;
using Meldemex.Core.Localization;
using Meldemex.Core.ProxyGeneration;
using Meldemex.Ui.Core.App;
using Meldemex.Ui.Core.AsyncTasks;
using Meldemex.Ui.Core.ExceptionReporting.Services;
using Xunit;

namespace Meldemex.Core.Licensing.Tests
{
    /// <summary>
    /// The system drive, whose serial number the device id is made from, can't be read.
    /// </summary>
    public class UnreadableDrive : ISystemDriveSerialNumberProvider
    {
        public string GetOSHardDriveSerialNumber() => GetHardDriveSerialNumber("C");
        public string GetCryptoOSHardDriveSerialNumber() => GetHardDriveSerialNumber("C");
        public string GetHardDriveSerialNumber(string driveLetter) => throw new InvalidOperationException("no disk serial");
    }

    /// <summary>
    /// The licence screen (005) as the program builds it: the licensing chain with no saved
    /// settings, 005's mapper set as LicensingUiRegistry sets it (its scan of the WPF assembly
    /// cannot run under Mono), 003's requests to the licence client stand-in, whose server
    /// refuses; the screen is made as the container makes view models (a proxy).
    /// </summary>
    public class LicenseScreenTests
    {
        private IContainer _container = Chain(null);

        private static IContainer Chain(ISystemDriveSerialNumberProvider drive) => LicensingChain.Build(new InMemoryLocallyStoredSettingsRepository(), "5E1A77C3")
            .CreateChildContainer(c =>
            {
                c.Set<ILicenseStatusToLicenseViewMessageStateMapper, LicenseStatusToLicenseViewMessageStateMapper>();
                if (drive != null) c.Set(drive);
            });

        // The nulls are the window manager, message boxes, agreement dialog, exception dialog and
        // clipboard: WPF, and not reached on these paths.
        private LicenseViewModel Screen() => _container.Get<IProxyCreator>().Create<LicenseViewModel>(
            new DispatcherProxy(), new AsyncTaskProcessor(new ApplicationEventManager()), null, null,
            _container.Get<ILocalizedStrings>(), _container.Get<ILicenseManager>(), null,
            _container.Get<ILicenseStatusToLicenseViewMessageStateMapper>(),
            _container.Get<ILicensingAssemblyInformationProvider>(), null, _container.Get<IAiEventAggregator>(), null);

        [Fact]
        public void Licence_screen_asks_for_a_key_refuses_a_malformed_one_and_shows_the_server_refusal()
        {
            var screen = Screen();

            screen.Initialize();
            Assert.EndsWith("|5E1A77C3", screen.DeviceId);
            Assert.Equal(LicenseStates.NotActivated, screen.LicenseState);
            Assert.Equal("Enter Product Key", screen.Header);
            Assert.Equal("Enter Product Key Message", screen.Status);

            screen.ActivationId = "  not-a-key  ";
            screen.EnterActivationIdCommand();
            Assert.True(SpinWait.SpinUntil(() => !screen.IsBusy, 5000));

            Assert.Equal("not-a-key", screen.ActivationId);
            Assert.Equal(LicenseStates.InvalidProductKey, screen.LicenseState);
            Assert.Equal("Enter Product Key", screen.Header);
            Assert.False(_container.Get<ILicenseManager>().GetLicenseStatusEvaluator().HasBeenActivated());

            screen.ActivationId = "0123-4567-89AB-CDEF-0123-4567-89AB-CDEF";
            screen.EnterActivationIdCommand();
            Assert.True(SpinWait.SpinUntil(() => !screen.IsBusy, 5000));
            Assert.Equal(LicenseStates.ServerUnavailable, screen.LicenseState);
            Assert.Equal("License Server Unavailable Header", screen.Header);
            Assert.False(_container.Get<ILicenseManager>().GetLicenseStatusEvaluator().HasBeenValidated());
        }

        [Fact]
        public void Licence_screen_shows_an_error_and_no_status_when_the_device_id_cannot_be_read()
        {
            _container = Chain(new UnreadableDrive());
            var screen = Screen();

            screen.Initialize();

            Assert.Null(screen.DeviceId);
            Assert.Equal(LicenseStates.UnknownError, screen.LicenseState);
            Assert.Equal("License Server Unknown Error Header", screen.Header);
            Assert.Equal("Licensing Error While Obtaining Deviceid", screen.Status);
            Assert.Contains("no disk serial", screen.StatusDetail);
        }

        [Fact]
        public void Status_mapper_puts_errors_first_then_activation_agreement_and_validation()
        {
            var mapper = _container.Get<ILicenseStatusToLicenseViewMessageStateMapper>();
            LicenseViewMessageState Map(LicenseStatusState state, bool concurrent = false) => mapper.Map(new LicenseStatus(null, state, null, null,
                new LicenseModel(concurrent, 90, TimeUnits.Days, 3, TimeUnits.Days, false, 30, TimeUnits.Days, 6, TimeUnits.Days), "msg", "detail"));
            const LicenseStatusState good = LicenseStatusState.Activated | LicenseStatusState.HasAcceptedLicenseAgreement | LicenseStatusState.Validated;

            var unavailable = Map(good | LicenseStatusState.ServerUnavailable);
            Assert.Equal(LicenseStates.ServerUnavailable, unavailable.LicenseState);
            Assert.Equal("License Server Unavailable Header", unavailable.Header);
            Assert.Equal("msg", unavailable.Message);
            Assert.Equal("detail", unavailable.Detail);

            var notActivated = Map(LicenseStatusState.NotActivated);
            Assert.Equal(LicenseStates.NotActivated, notActivated.LicenseState);
            Assert.Equal("Enter Product Key Message", notActivated.Message);
            Assert.Null(notActivated.Detail);

            Assert.Equal(LicenseStates.AcceptLicenseAgreement, Map(LicenseStatusState.Activated | LicenseStatusState.Validated).LicenseState);
            Assert.Equal(LicenseStates.Valid, Map(good).LicenseState);
            Assert.Equal(LicenseStates.Notify, Map(good | LicenseStatusState.NotifyUser).LicenseState);
            Assert.Equal(LicenseStates.SingleUserLicenseExpired, Map(good | LicenseStatusState.Expired).LicenseState);
            Assert.Equal(LicenseStates.NoConcurrentLicenseAvailable, Map(good, concurrent: true).LicenseState);
            Assert.Equal(LicenseStates.UnknownError, Map(LicenseStatusState.Activated | LicenseStatusState.HasAcceptedLicenseAgreement).LicenseState);
            Assert.Throws<ArgumentNullException>(() => mapper.Map(null));
        }
    }
}
