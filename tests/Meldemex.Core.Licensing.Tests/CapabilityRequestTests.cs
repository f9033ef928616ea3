using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Licensing.Flexera;
using VelriVia;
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
            // The registry's scan registers the real processor and factory, not the debug ones.
            Assert.IsType<CapabilityRequestProcessor>(processor);
            Assert.IsType<FlexeraLicensingFactory>(container.Get<IFlexeraLicensingFactory>());
            var parsed = container.Get<IActivationIdValidator>().Validate(ActivationId);
            var request = new AiCapabilityRequestOptions(parsed) { Operation = AiCapabilityRequestType.Request };
            request.AddRightsId(parsed.ActivationId, 1);

            var refused = Assert.IsAssignableFrom<IAiExceptionCapabilityResponse>(processor.SendCapabilityRequest(request));
            Assert.Equal(AiExceptionCapabilityResponseType.ServerUnavailable, refused.ExceptionCapabilityResponseType);
            Assert.IsType<WebException>(Assert.IsType<CommException>(refused.Exception).InnerException);

            var status = new AiCapabilityRequestOptions(parsed) { Operation = AiCapabilityRequestType.Status };
            var stored = Assert.IsAssignableFrom<IAiSuccessCapabilityResponse>(processor.SendCapabilityRequest(status));
            Assert.Empty(stored.Features);
            Assert.Empty(stored.ResponseStatuses);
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

        [Theory]
        [InlineData(AiMessageStatusCode.ActivationIdDoesNotExist, "HTTP 404 Not Found", CapabilityStatus.LicenseServerNotFound)]
        [InlineData(AiMessageStatusCode.ActivationIdDoesNotExist, "All features of this activation id are expired", CapabilityStatus.Expired)]
        [InlineData(AiMessageStatusCode.ActivationIdDoesNotExist, "", CapabilityStatus.Invalid)]
        [InlineData(AiMessageStatusCode.GoodCapabilityResponse, "", CapabilityStatus.Valid)]
        [InlineData(AiMessageStatusCode.MS_CODE_ACTIVATION_ID_INVALID, "", CapabilityStatus.Undefined)]
        public void Response_codes_become_capability_statuses(AiMessageStatusCode code, string details, CapabilityStatus expected)
        {
            var parsed = container.Get<IActivationIdValidator>().Validate(ActivationId);
            var status = new AiResponseStatus(AiMessageStatusType.Error, "public", code, "Activation ID problem", details);

            var result = container.Get<IResponseCodeToCapabilityResponseConverter>().ConvertCodeToCapabilityResponse(parsed, status);

            Assert.Equal(expected, result.Status);
            Assert.DoesNotContain("activation id", result.Message.ToLowerInvariant());
        }

        [Fact]
        public void Client_status_codes_map_by_name_or_pass_through_by_number()
        {
            var mapper = container.Get<IFlexeraMessageStatusCodeToAiMessageStatusCodeMapper>();

            Assert.Equal(AiMessageStatusCode.Success, mapper.Map(MessageStatusCode.STATUS_CODE_SUCCESS));
            Assert.Equal(AiMessageStatusCode.MS_CODE_ACTIVATION_ID_DENIED, mapper.Map((MessageStatusCode)5));
            Assert.Equal(AiMessageStatusCode.BOS_ERR_CLIENT_COMM, mapper.Map((MessageStatusCode)0x4008));
            Assert.Throws<AiException>(() => mapper.Map(MessageStatusCode.Error));
        }

        [Theory]
        [InlineData("viewer", 1, false, true)]
        [InlineData("viewer", 0, false, false)] // counted feature with no copies
        [InlineData("viewer", 0, true, true)] // uncounted
        [InlineData("unknown", 1, false, false)]
        [InlineData("baseline_user_host", 1, false, false)]
        public void Client_features_are_kept_only_when_known_and_usable(string name, long count, bool uncounted, bool kept)
        {
            var mapper = container.Get<IFlexeraFeatureToLicensedApplicationFeatureMapper>();

            Assert.Equal(kept, mapper.TryMap(new ClientFeature(name, count, uncounted), out var feature));
            Assert.Equal(kept ? "V1" : null, feature?.Code);
        }

        private class ClientFeature : IFeature
        {
            public ClientFeature(string name, long count, bool uncounted)
            {
                Name = name;
                Count = count;
                IsUncounted = uncounted;
            }

            public string Name { get; }
            public long Count { get; }
            public long AvailableAcquisitionCount => 0;
            public bool IsUncounted { get; }
            public DateTime? Issued => null;
            public DateTime? Expiration => DateTime.Now.AddDays(10);
            public DateTime? StartDate => DateTime.Now.AddDays(-10);
            public bool IsPerpetual => false;
        }
    }
}
