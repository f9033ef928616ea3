/*
 * Produces a capability response locally instead of contacting a server, substituting for the base
 * CapabilityRequestProcessor's send. Status codes and features each come from the first available
 * of three sources: a per-request callback factory, a fixed-array factory, or a fallback (no
 * statuses, or the feature provider's full list). Each status code becomes an error status taken
 * from the built-in table or, failing that, built from the enum member's Description attribute.
 * Each feature becomes a licensed feature stamped with the current time. The base class receives
 * every server-related dependency unchanged.
 */
namespace Meldemex.Core.Licensing.Flexera
{
	#region using Directives

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Reflection;
	using Container;
	using Container.Scanning;
	using Contracts;
	using Localization;
	using Mapper;
	using Serialization;
	using Services;

	#endregion

	/// <summary>
	/// The ExcludeFromScan attribute marks this type to be skipped by the assembly scanner used in
	/// the module registry.
	/// </summary>
	[ExcludeFromScan]
	public class DebugCapabilityRequestProcessor : CapabilityRequestProcessor
	{
		private readonly IApplicationFeatureProvider featureProvider;

		private readonly ICurrentDateTime currentDateTime;

		private readonly IFactory<ApplicationFeature[]> applicationFeatureFactory;

		/// <summary>
		/// Optional sources: when TryGet succeeds on a callback factory, it takes precedence over
		/// the matching fixed-array factory, so results can vary per request.
		/// </summary>
		private readonly IFactory<Func<IAiCapabilityRequestOptions, ApplicationFeature[]>> applicationFeatureCallbackFactory;

		private readonly IFactory<AiMessageStatusCode[]> messageStatusCodeFactory;

		private readonly IFactory<Func<IAiCapabilityRequestOptions, AiMessageStatusCode[]>> responseStatusCodeCallbackFactory;

		/// <summary>
		/// Canned statuses keyed by code. Every entry has type Error, scope "public" and a fixed
		/// English message, and codes absent here fall back to the enum Description.
		/// </summary>
		private readonly IDictionary<AiMessageStatusCode, AiResponseStatus> responseStatusLookup = new Dictionary<AiMessageStatusCode, AiResponseStatus>
		{
			{ AiMessageStatusCode.MS_CODE_ACTIVATION_ID_INVALID, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.MS_CODE_ACTIVATION_ID_INVALID, "Specified activation ID is invalid") },
			{ AiMessageStatusCode.MS_CODE_ACTIVATION_ID_DENIED, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.MS_CODE_ACTIVATION_ID_DENIED, "The activation ID was denied") },
			{ AiMessageStatusCode.MS_CODE_ACTIVATION_ID_NOT_PERMITTED, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.MS_CODE_ACTIVATION_ID_NOT_PERMITTED, "Activation ID not permitted") },
			{ AiMessageStatusCode.MS_CODE_ACTIVATION_ID_COUNT_INVALID, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.MS_CODE_ACTIVATION_ID_COUNT_INVALID, "Invalid activation ID copies") },
			{ AiMessageStatusCode.MS_CODE_ACTIVATION_ID_EXPIRED, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.MS_CODE_ACTIVATION_ID_EXPIRED, "The activation ID has expired") },
			{ AiMessageStatusCode.MS_CODE_ACTIVATION_ID_COUNT_EXCEEDED, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.MS_CODE_ACTIVATION_ID_COUNT_EXCEEDED, "Activation ID copies exceeds available copies") },
			{ AiMessageStatusCode.MS_CODE_ACTIVATION_ID_MISMATCH, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.MS_CODE_ACTIVATION_ID_MISMATCH, "Activation ID/Host owner mismatch") },
			{ AiMessageStatusCode.MS_CODE_ACTIVATION_ID_NO_INCREASE, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.MS_CODE_ACTIVATION_ID_NO_INCREASE, "The activation ID specified cannot have its copies increased") },
			{ AiMessageStatusCode.MS_CODE_ACTIVATION_ID_OVER_COMMITTED, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.MS_CODE_ACTIVATION_ID_OVER_COMMITTED, "Total activation ID copies requested exceeds entitled copies") },
			{ AiMessageStatusCode.MS_CODE_ACTIVATION_ID_UNAVAILABLE, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.MS_CODE_ACTIVATION_ID_UNAVAILABLE, "Specified activation ID has no available copies") },
			{ AiMessageStatusCode.MS_CODE_ACTIVATION_ID_NO_DECREASE, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.MS_CODE_ACTIVATION_ID_NO_DECREASE, "The activation ID specified cannot have its copies reduced") },
			{ AiMessageStatusCode.BOS_ERR_SERVER_EXCEPTION, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.BOS_ERR_SERVER_EXCEPTION, "Internal FNC Server exception occurred") },
			{ AiMessageStatusCode.BOS_ERR_CLIENT_INTERNAL, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.BOS_ERR_CLIENT_INTERNAL, "FNC Client Internal error") },
			{ AiMessageStatusCode.BOS_ERR_CLIENT_COMM, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.BOS_ERR_CLIENT_COMM, "FNC Client Communication error") },
			{ AiMessageStatusCode.BOS_ERR_SERVER_INTERNAL, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.BOS_ERR_SERVER_INTERNAL, "FNC Server internal error occurred") },
			{ AiMessageStatusCode.MS_CODE_SERVER_BUSY_PROCESSING_RESERVATIONS, new AiResponseStatus(AiMessageStatusType.Error, "public", AiMessageStatusCode.MS_CODE_SERVER_BUSY_PROCESSING_RESERVATIONS, "Server is currently busy processing reservations.") }
		};

		/// <summary>
		/// Ten parameters go to the base constructor, and the remaining six feed only the debug
		/// status and feature paths.
		/// </summary>
		public DebugCapabilityRequestProcessor(
			IFactory<IFlexeraLicensingFactory> flexeraLicensingFactoryFactory,
			ILicenseServerUrlLocationProvider serverUrlLocationProvider,
			IServerErrorResponseExceptionToAiExceptionCapabilityResponseConverter exceptionToAiExceptionCapabilityResponseConverter,
			IServerResponseExceptionToAiExceptionCapabilityResponseConverter serverExceptionToAiExceptionCapabilityResponseConverter,			
			IFlexeraFeatureToLicensedApplicationFeatureMapper featureMapper,
			IFactory<IAiCapabilityRequestOptionsToFlexeraCapabilityRequestOptionsMapper> requestOptionsMapperFactory,
			IApplicationFeatureProvider featureProvider,
			ICurrentDateTime currentDateTime,
			IFlexeraMessageStatusTypeToAiMessageStatusTypeMapper statusTypeMapper,
			IFlexeraMessageStatusCodeToAiMessageStatusCodeMapper statusCodeMapper,
			IFeatureActivationDateRangeComparer featureComparer,
			ILocalizedStrings localizedStrings,
			IFactory<ApplicationFeature[]> applicationFeatureFactory,
			IFactory<Func<IAiCapabilityRequestOptions, ApplicationFeature[]>> applicationFeatureCallbackFactory,
			// response status
			IFactory<AiMessageStatusCode[]> messageStatusCodeFactory,
			IFactory<Func<IAiCapabilityRequestOptions, AiMessageStatusCode[]>> responseStatusCodeCallbackFactory) : base(
				flexeraLicensingFactoryFactory,
				serverUrlLocationProvider,
				exceptionToAiExceptionCapabilityResponseConverter,
				serverExceptionToAiExceptionCapabilityResponseConverter,
				featureMapper,
				requestOptionsMapperFactory,
				statusTypeMapper,
				statusCodeMapper,
				featureComparer,
				localizedStrings)
		{
			this.featureProvider = featureProvider;
			this.currentDateTime = currentDateTime;
			this.applicationFeatureFactory = applicationFeatureFactory;
			this.applicationFeatureCallbackFactory = applicationFeatureCallbackFactory;
			this.messageStatusCodeFactory = messageStatusCodeFactory;
			this.responseStatusCodeCallbackFactory = responseStatusCodeCallbackFactory;			
		}

		/// <summary>
		/// No request mapping or server call happens. Statuses are built before features, and the
		/// original options object is passed into the response.
		/// </summary>
		public override IAiCapabilityResponse SendCapabilityRequest(IAiCapabilityRequestOptions capabilityRequestOptions)
		{
			var responseStatuses = BuildResponseStatuses(capabilityRequestOptions);

			var features = BuildResponseFeatures(capabilityRequestOptions);

			return new AiCapabilityResponse(capabilityRequestOptions, responseStatuses.ToArray(), features);
		}

		private List<IAiResponseStatus> BuildResponseStatuses(IAiCapabilityRequestOptions capabilityRequestOptions)
		{
			AiMessageStatusCode[] statusCodes;
			Func<IAiCapabilityRequestOptions, AiMessageStatusCode[]> callback;

			// Precedence runs callback, then fixed array, then an empty array, which yields a
			// response with no statuses.
			if (this.responseStatusCodeCallbackFactory.TryGet(out callback)) {
				statusCodes = callback(capabilityRequestOptions);
			} else if (!this.messageStatusCodeFactory.TryGet(out statusCodes)) {
				statusCodes = new AiMessageStatusCode[] {};
			}

			var resultList = new List<IAiResponseStatus>();

			// Duplicate codes produce duplicate entries, and for codes found in the table the same
			// AiResponseStatus instance is added each time.
			foreach (var statusCode in statusCodes) {
				AiResponseStatus responseStatus;
				if (!this.responseStatusLookup.TryGetValue(statusCode, out responseStatus)) {
					// Reflection finds the enum member named like the code and reads its
					// Description attribute. First requires a named member, so a code value with
					// no enum name throws InvalidOperationException. For example, an unlisted code
					// whose Description is "X" yields an Error status with message "X", and one
					// without the attribute gets an empty message.
					var description = (DescriptionAttribute) typeof(AiMessageStatusCode).GetMember(statusCode.ToString()).First().GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault();

					string desc = string.Empty;
					if (description != null) {
						desc = description.Description;
					}
					
					responseStatus = new AiResponseStatus(AiMessageStatusType.Error, "public", statusCode, desc);
				}

				resultList.Add(responseStatus);
			}

			return resultList;
		}

		private LicensedApplicationFeature[] BuildResponseFeatures(IAiCapabilityRequestOptions capabilityRequestOptions)
		{
			ApplicationFeature[] appFeatures;
			Func<IAiCapabilityRequestOptions, ApplicationFeature[]> callback;

			// The same precedence applies as for statuses, but the final fallback is every feature
			// the feature provider returns instead of an empty array.
			if (this.applicationFeatureCallbackFactory.TryGet(out callback)) {
				appFeatures = callback(capabilityRequestOptions);
			} else if (!this.applicationFeatureFactory.TryGet(out appFeatures)) {
				appFeatures = this.featureProvider.GetApplicationFeatures();
			}

			// Each application feature keeps its Name and Code and receives the fixed values 1, 0,
			// true and null, with both date arguments taken from the current time.
			return appFeatures.Select(x => new LicensedApplicationFeature(
					x.Name,
					x.Code,
					1,
					0,
					true,
					null,
					currentDateTime.Now(),
					currentDateTime.Now()
				)).ToArray();
		}
	}
}
