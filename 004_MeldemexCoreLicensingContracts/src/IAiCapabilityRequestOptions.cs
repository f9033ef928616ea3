/*
 * Describes one capability request: the arrays of activation IDs, desired features and feature
 * selectors are read-only here and are filled through the Add methods, while Operation and the
 * flags are set directly.
 */
using System.Collections.Generic;

namespace Meldemex.Core.Licensing.Contracts
{
    public interface IAiCapabilityRequestOptions
    {
        ParsedActivationId ParsedActivationId { get; }

        AiCapabilityRequestOptions.ActivationIdRequest[] ActivationIds { get; }

        AiCapabilityRequestOptions.DesiredFeature[] DesiredFeatures { get; }

        /// <summary>
        /// Selectors are held as an array of pairs, and the array type itself does not prevent a
        /// repeated key.
        /// </summary>
        KeyValuePair<string, string>[] FeatureSelectors { get; }

        AiCapabilityRequestType Operation { get; set; }

        bool AddExistingFeatures { get; set; }

        bool ForceIncludeUuid { get; set; }

        bool ForceResponse { get; set; }

        bool IncludeVendorDictionary { get; set; }

        bool IgnoreServerUnavailable { get; set; }

        void AddDesiredFeature(string feature, string version, int count);

        void AddRightsId(string activationId, int count);

        void AddFeatureSelector(string key, string value);
    }
}
