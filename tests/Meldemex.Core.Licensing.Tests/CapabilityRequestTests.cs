using System.Reflection;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Licensing.Flexera;
using Xunit;
using static Meldemex.Core.Licensing.Tests.LicensingChain;

namespace Meldemex.Core.Licensing.Tests
{
    /// <summary>
    /// 003's capability request processor and its rules, as LicensingRegistry registers them.
    /// </summary>
    public class CapabilityRequestTests
    {
        private readonly Container.IContainer container = Build(new InMemoryLocallyStoredSettingsRepository());

        [Fact]
        public void A_request_reaches_the_refusing_server_and_a_status_request_reads_trusted_storage()
        {
            var processor = container.Get<ICapabilityRequestProcessor>();
            // The registry's scan registers the real processor, not the debug one.
            Assert.IsType<CapabilityRequestProcessor>(processor);
            var parsed = container.Get<IActivationIdValidator>().Validate(ActivationId);
            var request = new AiCapabilityRequestOptions(parsed) { Operation = AiCapabilityRequestType.Request };
            request.AddRightsId(parsed.ActivationId, 1);

            var refused = Assert.IsAssignableFrom<IAiExceptionCapabilityResponse>(processor.SendCapabilityRequest(request));
            Assert.Equal(AiExceptionCapabilityResponseType.ServerUnavailable, refused.ExceptionCapabilityResponseType);

            var status = new AiCapabilityRequestOptions(parsed) { Operation = AiCapabilityRequestType.Status };
            var stored = Assert.IsAssignableFrom<IAiSuccessCapabilityResponse>(processor.SendCapabilityRequest(status));
            Assert.Empty(stored.Features);
            Assert.Empty(stored.ResponseStatuses);
        }

        [Fact]
        public void The_licence_client_keeps_its_trusted_storage_in_memory_and_the_settings_file_in_the_user_profile()
        {
            // The real factory, not the debug one.
            var factory = Assert.IsType<FlexeraLicensingFactory>(container.Get<IFlexeraLicensingFactory>());
            var storage = typeof(FlexeraLicensingFactory).GetField("_trustedStorageLocationProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(factory);

            Assert.IsType<InMemoryLicensingTrustedStorageLocationProvider>(storage);
            Assert.IsType<AIUserProfileTrustedStorageLocationProvider>(container.Get<ITrustedStorageLocationProvider>());
        }

        [Theory]
        [InlineData("ABCD1234ABCD1234ABCD1234ABCD1234", ActivationIdValidationStatus.Valid, LicenseEnvironment.Production, null, "https://sampletenant.")]
        [InlineData(ActivationId + "-uat", ActivationIdValidationStatus.Valid, LicenseEnvironment.Uat, null, "https://sampletenant-uat.")]
        [InlineData(ActivationId + "-UAT-SERVER1", ActivationIdValidationStatus.Valid, LicenseEnvironment.Uat, "SERVER1", "/instances/SERVER1/request")]
        [InlineData(ActivationId + "-XYZ", ActivationIdValidationStatus.Invalid, LicenseEnvironment.Unknown, null, null)]
        public void Activation_ids_are_parsed_and_choose_the_server(string id, ActivationIdValidationStatus valid, LicenseEnvironment environment, string server, string url)
        {
            var parsed = container.Get<IActivationIdValidator>().Validate(id);

            Assert.Equal(valid, parsed.Status);
            Assert.Equal(environment, parsed.Environment);
            Assert.Equal(server, parsed.ServerInstanceId);
            if (url != null)
            {
                Assert.Equal(ActivationId, parsed.ActivationId);
                Assert.Contains(url, container.Get<Contracts.ILicenseServerUrlLocationProvider>().GetLicenseServerUrl(parsed));
            }
        }
    }
}
