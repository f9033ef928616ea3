/*
 * Converts the application's capability request options into a request object created by the
 * injected license manager and marked as a Request operation. Each activation id and its count
 * becomes a rights id, each desired feature becomes a FeatureData entry, and each selector
 * key/value pair becomes a feature selector item, while four boolean flags are copied directly.
 */
namespace Meldemex.Core.Licensing.Flexera
{
	#region using Directives

	using Contracts;
	using VelriVia;
	using ILicenseManager = VelriVia.ILicenseManager;
	using Mapper;

	#endregion

	public class AiCapabilityRequestOptionsToFlexeraCapabilityRequestOptionsMapper : IAiCapabilityRequestOptionsToFlexeraCapabilityRequestOptionsMapper
	{
		public AiCapabilityRequestOptionsToFlexeraCapabilityRequestOptionsMapper(ILicenseManager elvavelLicenseManager)
		{
			this.elvavelLicenseManager = elvavelLicenseManager;
		}

		private readonly ILicenseManager elvavelLicenseManager;

		/// <summary>
		/// map the source object of type <see cref="IAiCapabilityRequestOptions"/> to destination object of type <see cref="ICapabilityRequestOptions"/>
		/// </summary>
		/// <param name="source">the source object to be used during mapping process. Cannot be null</param>
		/// <returns>mapped object</returns>
		public ICapabilityRequestOptions Map(IAiCapabilityRequestOptions source)
		{
			// The destination comes from the license manager rather than being constructed here,
			// so the returned object is whatever implementation that manager supplies.
			var flexiRequest = this.elvavelLicenseManager.CreateCapabilityRequestOptions();

			flexiRequest.Operation = CapabilityRequestOperation.Request;

			// The three collections are enumerated directly, so each must be non-null; empty
			// collections simply add nothing.
			foreach (var activationId in source.ActivationIds) {
				flexiRequest.AddRightsId(activationId.ActivationId, activationId.Count);
			}

			flexiRequest.ForceResponse = source.ForceResponse;
			// AddExistingFeatures maps onto Incremental, the one flag whose name differs between
			// the two types.
			flexiRequest.Incremental = source.AddExistingFeatures;
			flexiRequest.IncludeVendorDictionary = source.IncludeVendorDictionary;
			flexiRequest.ForceIncludeUuid = source.ForceIncludeUuid;

			foreach (var desiredFeature in source.DesiredFeatures)
			{
				flexiRequest.AddDesiredFeature(new FeatureData(desiredFeature.Feature, desiredFeature.Version, desiredFeature.Count));
			}

			foreach(var selector in source.FeatureSelectors)
			{
				flexiRequest.AddFeatureSelectorItem(selector.Key, selector.Value);
			}

			return flexiRequest;
		}
	}
}
