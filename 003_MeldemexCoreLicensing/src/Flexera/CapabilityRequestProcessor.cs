/*
 * Answers a capability request for one activation ID. It either exchanges a binary request with
 * the license server or, for a status query, reads the features already held in local trusted
 * storage. Each call builds its own licensing object from a factory configured with the parsed
 * activation ID and disposes it once the answer is built, so no licensing state is shared between
 * calls. Every feature list, whether from a server reply or from trusted storage, passes through
 * Map, which drops features the mapper rejects, and then Filter, which keeps one feature per name.
 * Server and network failures become exception responses, which carry trusted-storage features
 * when IgnoreServerUnavailable is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net.WebSockets;
using Meldemex.Core.Container;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Localization;
using Meldemex.Core.Mapper;
using VelriVia;
using ILicenseManager = VelriVia.ILicenseManager;
using WebException = System.Net.WebException;

namespace Meldemex.Core.Licensing.Flexera
{
    public class CapabilityRequestProcessor : ICapabilityRequestProcessor
    {
        /// <summary>
        /// A factory of factories: each call first creates a licensing factory configured with the
        /// activation ID, then creates the licensing object from it.
        /// </summary>
        readonly IFactory<IFlexeraLicensingFactory> _flexeraLicensingFactoryFactory;
        readonly ILicenseServerUrlLocationProvider _serverUrlLocationProvider;
        /// <summary>
        /// Used only for ElvavelException failures, while the next converter handles CommException
        /// failures.
        /// </summary>
        readonly IServerErrorResponseExceptionToAiExceptionCapabilityResponseConverter _exceptionToAiExceptionCapabilityResponseConverter;
        readonly IServerResponseExceptionToAiExceptionCapabilityResponseConverter _serverExceptionToAiExceptionCapabilityResponseConverter;
        readonly IFlexeraFeatureToLicensedApplicationFeatureMapper _featureMapper;
        /// <summary>
        /// Created per request so that the options mapper can be given the license manager
        /// belonging to that request's licensing object.
        /// </summary>
        readonly IFactory<IAiCapabilityRequestOptionsToFlexeraCapabilityRequestOptionsMapper> _requestOptionsMapperFactory;
        readonly IFlexeraMessageStatusTypeToAiMessageStatusTypeMapper _statusTypeMapper;
        readonly IFlexeraMessageStatusCodeToAiMessageStatusCodeMapper _statusCodeMapper;
        /// <summary>
        /// Decides the order inside Filter, and the feature it sorts first for a given name is the
        /// one reported.
        /// </summary>
        readonly IFeatureActivationDateRangeComparer _featureComparer;
        readonly ILocalizedStrings _localizedStrings;

        public CapabilityRequestProcessor(
            IFactory<IFlexeraLicensingFactory> flexeraLicensingFactoryFactory,
            ILicenseServerUrlLocationProvider serverUrlLocationProvider,
            IServerErrorResponseExceptionToAiExceptionCapabilityResponseConverter exceptionToAiExceptionCapabilityResponseConverter,
            IServerResponseExceptionToAiExceptionCapabilityResponseConverter serverExceptionToAiExceptionCapabilityResponseConverter,
            IFlexeraFeatureToLicensedApplicationFeatureMapper featureMapper,
            IFactory<IAiCapabilityRequestOptionsToFlexeraCapabilityRequestOptionsMapper> requestOptionsMapperFactory,
            IFlexeraMessageStatusTypeToAiMessageStatusTypeMapper statusTypeMapper,
            IFlexeraMessageStatusCodeToAiMessageStatusCodeMapper statusCodeMapper,
            IFeatureActivationDateRangeComparer featureComparer,
            ILocalizedStrings localizedStrings)
        {
            _flexeraLicensingFactoryFactory = flexeraLicensingFactoryFactory;
            _serverUrlLocationProvider = serverUrlLocationProvider;
            _exceptionToAiExceptionCapabilityResponseConverter = exceptionToAiExceptionCapabilityResponseConverter;
            _serverExceptionToAiExceptionCapabilityResponseConverter = serverExceptionToAiExceptionCapabilityResponseConverter;
            _featureMapper = featureMapper;
            _requestOptionsMapperFactory = requestOptionsMapperFactory;
            _statusTypeMapper = statusTypeMapper;
            _statusCodeMapper = statusCodeMapper;
            _featureComparer = featureComparer;
            _localizedStrings = localizedStrings;
        }

        public virtual IAiCapabilityResponse SendCapabilityRequest(IAiCapabilityRequestOptions capabilityRequestOptions)
        {
            // Both switch branches return from inside the using block, so the response is fully
            // built before the licensing object is disposed.
            using (var licensing = _flexeraLicensingFactoryFactory.Create(c =>
            {
                c.Set(capabilityRequestOptions.ParsedActivationId);
            }).Create())
            {
                switch (capabilityRequestOptions.Operation)
                {
                    case AiCapabilityRequestType.Request:
                        return ProcessRequest(licensing, capabilityRequestOptions);
                    case AiCapabilityRequestType.Status:
                        // A status query makes no server call and reports an empty status list
                        // with whatever features trusted storage holds.
                        return AiResponseFromTrustedStorage(capabilityRequestOptions, licensing.LicenseManager);
                    default:
                        // Any request type other than Request or Status is rejected here rather than
                        // given a default.
                        throw new System.NotSupportedException(String.Format("The AiCapabilityRequestType member ${0} is not supported.", capabilityRequestOptions.Operation));
                }
            }
        }

        private IAiCapabilityResponse ProcessRequest(ILicensing licensing, IAiCapabilityRequestOptions capabilityRequestOptions)
        {
            // The caller's options are mapped into the library's request options by a mapper bound
            // to this request's license manager.
            var requestOptions = _requestOptionsMapperFactory.Create(c =>
            {
                c.Set(licensing.LicenseManager);
            }).Map(capabilityRequestOptions);

            // The request data is built before the try, so a failure while creating it reaches the
            // caller unconverted.
            var capabilityRequestData = licensing.LicenseManager.CreateCapabilityRequest(requestOptions);
            ICapabilityResponse capabilityResponse = null;

            try
            {
                byte[] messageFromServer;
                // The connection goes to the server URL resolved for this activation ID and is
                // disposed right after the exchange, before the reply is processed.
                using (var comm = CommFactory.Create(this._serverUrlLocationProvider.GetLicenseServerUrl(capabilityRequestOptions.ParsedActivationId)))
                {
                    var message = capabilityRequestData.ToArray();
                    comm.SendBinaryMessage(message, out messageFromServer);
                }

                // Processing the reply is inside the try, so library exceptions raised while
                // reading it go through the same catches as network errors. Every catch below
                // either returns or rethrows, so the final conversion runs only when this
                // assignment succeeded.
                capabilityResponse = licensing.LicenseManager.ProcessCapabilityResponse(messageFromServer);
            }
            catch (CommException comEx)
            {
                IAiExceptionCapabilityResponse aiExceptionCapabilityResponse = null;
                // If the converter cannot classify the communication failure, the original
                // exception is rethrown unchanged.
                if (!this._serverExceptionToAiExceptionCapabilityResponseConverter.TryConvertExceptionToStatus(capabilityRequestOptions, comEx, out aiExceptionCapabilityResponse))
                {
                    throw;
                }

                // Without IgnoreServerUnavailable the converted error is returned with no
                // trusted-storage features attached.
                if (!capabilityRequestOptions.IgnoreServerUnavailable)
                {
                    return aiExceptionCapabilityResponse;
                }

                // Only network-issue and server-unavailable results fall back to trusted storage;
                // any other classified error is returned as is, even when unavailability is
                // ignored.
                switch (aiExceptionCapabilityResponse.ExceptionCapabilityResponseType)
                {
                    case AiExceptionCapabilityResponseType.NetworkIssue:
                    case AiExceptionCapabilityResponseType.ServerUnavailable:
                        return AiExceptionResponseFromTrustedStorage(capabilityRequestOptions, licensing.LicenseManager, aiExceptionCapabilityResponse);

                    default:
                        return aiExceptionCapabilityResponse;
                }
            }
            catch (ElvavelException elvavelEx)
            {
                IAiExceptionCapabilityResponse aiExceptionCapabilityResponse = null;
                // Library exceptions use the other converter but follow the same rules as
                // communication failures: rethrow if unconverted, plain error unless
                // unavailability is ignored, trusted storage only for network or unavailable
                // cases.
                if (!this._exceptionToAiExceptionCapabilityResponseConverter.TryConvertExceptionToStatus(capabilityRequestOptions, elvavelEx, out aiExceptionCapabilityResponse))
                {
                    throw;
                }

                if (!capabilityRequestOptions.IgnoreServerUnavailable)
                {
                    return aiExceptionCapabilityResponse;
                }

                switch (aiExceptionCapabilityResponse.ExceptionCapabilityResponseType)
                {
                    case AiExceptionCapabilityResponseType.NetworkIssue:
                    case AiExceptionCapabilityResponseType.ServerUnavailable:
                        return AiExceptionResponseFromTrustedStorage(capabilityRequestOptions, licensing.LicenseManager, aiExceptionCapabilityResponse);

                    default:
                        return aiExceptionCapabilityResponse;
                }
            }
            catch (System.Net.ProtocolViolationException protocolViolation)
            {
                // This and the transport exceptions below have no converter: they are absorbed
                // only when IgnoreServerUnavailable is set, and then they are always reported as a
                // network issue with trusted-storage features.
                if (capabilityRequestOptions.IgnoreServerUnavailable)
                {
                    return this.AiExceptionResponseFromTrustedStorage(capabilityRequestOptions, licensing.LicenseManager, protocolViolation);
                }

                throw;
            }
            catch (WebException webException)
            {
                if (capabilityRequestOptions.IgnoreServerUnavailable)
                {
                    return this.AiExceptionResponseFromTrustedStorage(capabilityRequestOptions, licensing.LicenseManager, webException);
                }

                throw;
            }
            catch (WebSocketException webSocketException)
            {
                if (capabilityRequestOptions.IgnoreServerUnavailable)
                {
                    return this.AiExceptionResponseFromTrustedStorage(capabilityRequestOptions, licensing.LicenseManager, webSocketException);
                }

                throw;
            }
            catch (SocketException socketException)
            {
                if (capabilityRequestOptions.IgnoreServerUnavailable)
                {
                    return this.AiExceptionResponseFromTrustedStorage(capabilityRequestOptions, licensing.LicenseManager, socketException);
                }

                throw;
            }

            // Reached only after a successful exchange; a reply that asks for confirmation throws
            // from here, outside the try, so it is not turned into an exception response.
            return this.FlexResponseToAiResponse(capabilityRequestOptions, capabilityResponse);
        }

        /// <summary>
        /// Flattens the feature lists of every entry in the trusted-storage collection into one
        /// array before mapping and filtering.
        /// </summary>
        private IAiCapabilityResponse AiResponseFromTrustedStorage(IAiCapabilityRequestOptions capabilityRequestOptions, ILicenseManager licenseManager)
        {
            var collections = licenseManager.GetFeatureCollection()
                .SelectMany(x => x.Value)
                .ToArray();

            var flexFeatures = this.Map(collections);
            var features = this.Filter(flexFeatures);

            return new AiCapabilityResponse(capabilityRequestOptions, new IAiResponseStatus[] { }, features.ToArray());
        }

        /// <summary>
        /// Keeps the converted exception, its type and its message, and only adds the features
        /// found in trusted storage.
        /// </summary>
        private IAiCapabilityResponse AiExceptionResponseFromTrustedStorage(IAiCapabilityRequestOptions capabilityRequestOptions, ILicenseManager licenseManager, IAiExceptionCapabilityResponse exceptionCapabilityResponse)
        {
            var collections = licenseManager.GetFeatureCollection()
                .SelectMany(x => x.Value)
                .ToArray();

            var flexFeatures = this.Map(collections);
            var features = this.Filter(flexFeatures);

            return new AiExceptionCapabilityResponse(capabilityRequestOptions, exceptionCapabilityResponse.Exception, exceptionCapabilityResponse.ExceptionCapabilityResponseType, exceptionCapabilityResponse.Message, features.ToArray());
        }

        /// <summary>
        /// Builds a network-issue response for a raw exception; the message is a localized template
        /// filled with the exception's full ToString text, stack trace included.
        /// </summary>
        private IAiCapabilityResponse AiExceptionResponseFromTrustedStorage(IAiCapabilityRequestOptions capabilityRequestOptions, ILicenseManager licenseManager, Exception exception)
        {
            var collections = licenseManager.GetFeatureCollection()
                .SelectMany(x => x.Value)
                .ToArray();

            var flexFeatures = this.Map(collections);
            var features = this.Filter(flexFeatures);

            return new AiExceptionCapabilityResponse(capabilityRequestOptions, exception, AiExceptionCapabilityResponseType.NetworkIssue, this._localizedStrings.GetWithArgsAsLiterals("license_server_exception_while_executing_xxx", exception.ToString()), features.ToArray());
        }

        private IAiCapabilityResponse FlexResponseToAiResponse(IAiCapabilityRequestOptions capabilityRequestOptions, VelriVia.ICapabilityResponse capabilityResponse)
        {
            if (capabilityResponse.ConfirmationRequestNeeded)
            {
                throw new LicenseException("Flexera indicates that a confirmation request is needed. We do not yet support this capability");
            }

            var collections = capabilityResponse.FeatureCollection.ToArray();

            var flexFeatures = this.Map(collections);
            var features = this.Filter(flexFeatures);

            var statuses = new List<IAiResponseStatus>();
            // Each server status is converted one to one, in the server's order: type and code are
            // mapped, and the descriptions and details are copied.
            foreach (var flexStatus in capabilityResponse.Status)
            {
                var msgStatusType = this._statusTypeMapper.Map(flexStatus.Type);
                var msgStatusCode = this._statusCodeMapper.Map(flexStatus.Code);
                var aiStatus = new AiResponseStatus(msgStatusType, flexStatus.TypeDescription, msgStatusCode, flexStatus.CodeDescription, flexStatus.Details);
                statuses.Add(aiStatus);
            }

            return new AiCapabilityResponse(capabilityRequestOptions, statuses.ToArray(), features.ToArray());
        }

        /// <summary>
        /// Drops each feature whose TryMap fails and keeps the rest in input order; an empty input
        /// yields an empty list.
        /// </summary>
        private List<LicensedApplicationFeature> Map(IFeature[] featureCollection)
        {
            var ret = new List<LicensedApplicationFeature>();

            foreach (var feature in featureCollection)
            {
                if (this._featureMapper.TryMap(feature, out var aiFeature))
                {
                    ret.Add(aiFeature);
                }
            }

            return ret;
        }

        private List<LicensedApplicationFeature> Filter(List<LicensedApplicationFeature> features)
        {
            var ret = new List<LicensedApplicationFeature>();

            // All these features are licenses which we are multicast from a license server, 
            // so they should expire on the same schedule.  I am going to make the (questionable) assumption that the 
            // feature with the max expiration date is the one that best describes the capability that has been licensed
            // for this computer.  I tried to assume that the issuer of the license was important, since they would be
            // added in some specific order (license from centralized server, uploaded licenses, local trusted storage 
            // storage), but this didn't actually seem correct and also wasn't easy to get at our mapper. 
            foreach (var group in features.GroupBy(x => x.Name))
            {
                // GroupBy keeps groups in the order each name first appears, and OrderBy is
                // stable, so among features the comparer ranks equal the earliest one wins. For
                // example, two features named A with different date ranges give one A, the one the
                // comparer sorts first.
                var bestLicense = group
                    .OrderBy(x => x, this._featureComparer)
                    .First();

                ret.Add(bestLicense);
            }

            return ret;
        }
    }
}
