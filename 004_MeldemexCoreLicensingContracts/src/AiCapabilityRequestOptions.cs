/*
 * Collects the parameters of one capability request: a parsed activation id fixed at construction,
 * option flags and the operation set through properties, and three collections filled through the
 * Add methods. The request-options strategies create and fill an instance, and readers see the
 * collections only through array snapshots.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Meldemex.Core.Licensing.Contracts {
    public class AiCapabilityRequestOptions : IAiCapabilityRequestOptions {
        private readonly List<ActivationIdRequest> activationIds = new List<ActivationIdRequest>();
        private readonly List<DesiredFeature> desiredFeatures = new List<DesiredFeature>();
        private readonly Dictionary<string, string> featureSelectors = new Dictionary<string, string>();

        public AiCapabilityRequestOptions(ParsedActivationId parsedActivationId) {
            ParsedActivationId = parsedActivationId;
        }

        public ParsedActivationId ParsedActivationId { get; }

        public bool ForceResponse { get; set; }

        public bool AddExistingFeatures { get; set; }

        public bool IncludeVendorDictionary { get; set; }

        public bool ForceIncludeUuid { get; set; }

        public bool IgnoreServerUnavailable { get; set; }

        /// <summary>
        /// Each read makes a new array copy, so callers cannot change the list, and later Add calls
        /// do not show up in an array already taken.
        /// </summary>
        public ActivationIdRequest[] ActivationIds {
            get {
                return this.activationIds.ToArray();
            }
        }

        public DesiredFeature[] DesiredFeatures {
            get {
                return this.desiredFeatures.ToArray();
            }
        }

        /// <summary>
        /// Returns the selectors as key/value pairs copied from the dictionary at the time of the
        /// call.
        /// </summary>
        public KeyValuePair<string, string>[] FeatureSelectors {
            get {
                return this.featureSelectors.ToArray();
            }
        }

        public AiCapabilityRequestType Operation { get; set; }

        /// <summary>
        /// Rights ids keep their insertion order and may repeat, unlike feature selector keys.
        /// </summary>
        public void AddRightsId(string activationId, int count){
            this.activationIds.Add(new ActivationIdRequest(activationId,count));
        }

        public void AddDesiredFeature(string feature, string version, int count){
            this.desiredFeatures.Add(new DesiredFeature(feature, version, count));
        }

        /// <summary>
        /// Dictionary.Add throws an ArgumentException when a key is added twice, so each selector
        /// key can be set only once per instance.
        /// </summary>
        public void AddFeatureSelector(string key, string value){
            this.featureSelectors.Add(key,value);
        }

        public class ActivationIdRequest {
            public ActivationIdRequest(string activationId, int count) {
                ActivationId = activationId;
                Count = count;
            }
            public string ActivationId { get; }

            public int Count { get; }
        }

        /// <summary>
        /// Unlike ActivationIdRequest, its properties have public setters, so an entry can still
        /// change after it has been added.
        /// </summary>
        public class DesiredFeature {
            public DesiredFeature(string feature, string version, int count) {
                Feature = feature;
                Version = version;
                Count = count;
            }

            public string Feature { get; set; }

            public string Version { get; set; }

            public int Count { get; set; }
        }
    }
}
