using System;
using Meldemex.Core.Container;
using Meldemex.Core.Eventing;
using Meldemex.Core.Licensing.Contracts;
using Xunit;
using static Meldemex.Core.Licensing.Tests.LicensingChain;

namespace Meldemex.Core.Licensing.Tests
{
    /// <summary>
    /// The licence manager through 004's command processor and 003's capability request processor
    /// to the licence client stand-in, whose server side always refuses.
    /// </summary>
    public class LicenseManagerTests
    {
        private static ILicenseManager Manager(IContainer container) => container.Get<IFactory<ILicenseManager>>().Create();

        [Theory]
        [InlineData(ActivationId)]
        [InlineData("ABCD1234ABCD1234ABCD1234ABCD1234-UAT")]
        [InlineData(ActivationId + "-SERVER1")]
        public void Activation_is_refused_by_the_licence_server_and_nothing_is_saved(string activationId)
        {
            var settings = new InMemoryLocallyStoredSettingsRepository();
            var container = Build(settings);
            LicenseServerUnavailable published = null;
            var subscription = container.Get<IAiEventAggregator>().Subscribe<LicenseServerUnavailable>(e => published = e);

            Assert.False(Manager(container).TryActivate(activationId, out var status));

            Assert.Equal(LicenseStatusState.ServerUnavailable, status.StatusState);
            Assert.Same(status, published.LicenseStatus);
            Assert.Null(settings.GetLicensingStoredSettings().ActivationId);
            GC.KeepAlive(subscription);
        }

        [Fact]
        public void Activation_with_a_malformed_id_is_refused_before_any_request()
        {
            var manager = Manager(Build(new InMemoryLocallyStoredSettingsRepository()));

            Assert.False(manager.TryActivate("ABCD-1234-XYZ", out var status));

            Assert.Equal(LicenseStatusState.InvalidActivationId, status.StatusState);
        }

        [Theory]
        [InlineData(null, false)] // never activated: no request is made
        [InlineData(5, true)] // refresh interval over, server refuses, inside the 90-day offline grace period
        [InlineData(100, false)] // server refuses and the offline grace period is over
        public void Validation_asks_the_server_and_falls_back_on_the_offline_grace_period(int? daysSinceSync, bool expected)
        {
            var lastSync = daysSinceSync.HasValue ? DateTime.Now.AddDays(-daysSinceSync.Value) : (DateTime?)null;
            var manager = Manager(Build(Saved(lastSync, Feature(DateTime.Now.AddDays(-200), DateTime.Now.AddDays(200)))));

            Assert.Equal(expected, manager.TryValidateLicense(out var status));

            Assert.Equal(daysSinceSync == 100, status.StatusState.HasFlag(LicenseStatusState.OfflineGracePeriodExpired));
            Assert.Equal(expected, status.StatusState.HasFlag(LicenseStatusState.Validated));
        }

        [Fact]
        public void A_maximum_borrow_interval_error_is_sent_once_and_ends_as_an_exception_status_not_in_the_offline_grace_period()
        {
            var server = new MaximumBorrowIntervalRefusal();
            var container = Build(Saved(DateTime.Now.AddDays(-5), Feature(DateTime.Now.AddDays(-200), DateTime.Now.AddDays(200))))
                .CreateChildContainer(c => c.Set<ICapabilityRequestProcessor>(server));

            Assert.False(Manager(container).TryValidateLicense(out var status));

            Assert.Equal(LicenseStatusState.UnknownError, status.StatusState);
            Assert.IsType<NotSupportedException>(status.Exception);
            Assert.Equal(1, server.Sent);
        }

        [Fact]
        public void Returning_the_licence_is_refused_by_the_server_and_the_licence_is_kept()
        {
            var settings = Saved(DateTime.Now.AddDays(-1), Feature(DateTime.Now.AddDays(-10), DateTime.Now.AddDays(10)));
            var container = Build(settings);
            LicenseReturnFailed published = null;
            var subscription = container.Get<IAiEventAggregator>().Subscribe<LicenseReturnFailed>(e => published = e);
            var manager = Manager(container);

            Assert.False(manager.TryReturnLicense(out var status));

            Assert.False(status.StatusState.HasFlag(LicenseStatusState.Returned));
            Assert.NotNull(published);
            Assert.Equal(ActivationId, settings.GetLicensingStoredSettings().ActivationId);
            GC.KeepAlive(subscription);
        }

        [Fact]
        public void No_heartbeat_or_seat_release_is_sent_without_a_concurrent_seat()
        {
            var manager = Manager(Build(Saved(DateTime.Now.AddDays(-1), Feature(DateTime.Now.AddDays(-10), DateTime.Now.AddDays(10)))));

            Assert.False(manager.TrySendConcurrentLicenseHeartbeat(out _));
            Assert.False(manager.TryReleaseConcurrentLicenseToPool(out _));
        }

        [Fact]
        public void Host_id_is_the_user_and_the_drive_serial_when_the_client_reports_none()
        {
            Assert.True(Manager(Build(new InMemoryLocallyStoredSettingsRepository())).TryGetHostId(out var hostId, out var ex), ex?.ToString());

            Assert.Equal(Environment.UserName.ToLowerInvariant() + "|AB12", hostId);
        }

        [Theory]
        [InlineData(1, -10, 10, false, LicenseStatusState.Validated)]
        [InlineData(1, -10, -1, false, LicenseStatusState.None)] // feature expired yesterday
        [InlineData(1, 1, 10, false, LicenseStatusState.None)] // feature starts tomorrow
        [InlineData(1, -10, -1, true, LicenseStatusState.Validated)] // perpetual: the expiry does not apply
        [InlineData(5, -10, 10, false, LicenseStatusState.RefreshIntervalExpired)]
        [InlineData(100, -200, 10, false, LicenseStatusState.RefreshIntervalExpired | LicenseStatusState.OfflineGracePeriodExpired)]
        public void Status_is_evaluated_from_the_saved_state(int daysSinceSync, int startDays, int expiryDays, bool perpetual, LicenseStatusState expected)
        {
            var manager = Manager(Build(Saved(DateTime.Now.AddDays(-daysSinceSync), Feature(DateTime.Now.AddDays(startDays), DateTime.Now.AddDays(expiryDays), perpetual))));

            Assert.Equal(LicenseStatusState.Activated | LicenseStatusState.HasAcceptedLicenseAgreement | expected, manager.GetLicenseStatus().StatusState);
            if (expected == LicenseStatusState.Validated)
            {
                Assert.True(manager.GetLicenseStatusEvaluator().IsLicensedForFeature("viewer"));
                Assert.False(manager.GetLicenseStatusEvaluator().IsLicensedForFeature("editor"));
            }
        }

        /// <summary>
        /// The server's answer the licence-server stand-in cannot give: the feature definitions'
        /// maximum borrow interval is refused.
        /// </summary>
        private class MaximumBorrowIntervalRefusal : ICapabilityRequestProcessor
        {
            public int Sent;

            public IAiCapabilityResponse SendCapabilityRequest(IAiCapabilityRequestOptions capabilityRequestOptions)
            {
                Sent++;
                return new AiExceptionCapabilityResponse(capabilityRequestOptions, new Exception("maximum borrow interval"), AiExceptionCapabilityResponseType.MaximumBorrowIntervalTooLarge);
            }
        }
    }
}
