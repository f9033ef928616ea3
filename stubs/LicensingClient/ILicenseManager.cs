// Stand-in for the licence client SDK that 003 (Meldemex.Core.Licensing) calls in namespace VelriVia:
// the client SDK and its licence server are proprietary and cannot be had here. Written from the
// calls in 003 only.
// Its server side always refuses: no licence server response is ever accepted, so trusted storage
// never receives a licence and holds no features.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace VelriVia
{
    public interface ILicenseManager
    {
        /// <summary>
        /// The host ids the client found on this machine, by type.
        /// </summary>
        IDictionary<HostIdEnum, List<string>> HostIds { get; }

        void AddTrustedStorageLicenseSource();

        ICapabilityRequestOptions CreateCapabilityRequestOptions();

        CapabilityRequest CreateCapabilityRequest(ICapabilityRequestOptions options);

        ICapabilityResponse ProcessCapabilityResponse(byte[] response);

        /// <summary>
        /// The features held by each licence source that has been added.
        /// </summary>
        IDictionary<string, IEnumerable<IFeature>> GetFeatureCollection();
    }

    internal sealed class LicenseManager : ILicenseManager
    {
        private const string TrustedStorageSource = "TrustedStorage";

        private readonly Licensing licensing;
        private readonly List<string> sources = new List<string>();

        public LicenseManager(Licensing licensing)
        {
            this.licensing = licensing;
        }

        // The stand-in reads no machine identity, so it reports no host ids of its own.
        public IDictionary<HostIdEnum, List<string>> HostIds { get; } = new Dictionary<HostIdEnum, List<string>>();

        public void AddTrustedStorageLicenseSource()
        {
            if (!sources.Contains(TrustedStorageSource))
            {
                sources.Add(TrustedStorageSource);
            }
        }

        public ICapabilityRequestOptions CreateCapabilityRequestOptions()
        {
            return new CapabilityRequestOptions();
        }

        /// <summary>
        /// Encodes the request as UTF-8 text, one "name=value" line per entry.
        /// </summary>
        public CapabilityRequest CreateCapabilityRequest(ICapabilityRequestOptions options)
        {
            var o = (CapabilityRequestOptions)options;
            var text = new StringBuilder();
            text.AppendLine("operation=" + o.Operation);
            text.AppendLine("hostid=" + licensing.CustomHostId);
            text.AppendLine("forceResponse=" + o.ForceResponse);
            text.AppendLine("incremental=" + o.Incremental);
            text.AppendLine("includeVendorDictionary=" + o.IncludeVendorDictionary);
            text.AppendLine("forceIncludeUuid=" + o.ForceIncludeUuid);
            foreach (var rights in o.RightsIds)
            {
                text.AppendLine("rightsId=" + rights.Key + "," + rights.Value);
            }

            foreach (var feature in o.DesiredFeatures)
            {
                text.AppendLine("feature=" + feature.Name + "," + feature.Version + "," + feature.Count);
            }

            foreach (var selector in o.FeatureSelectorItems)
            {
                text.AppendLine("selector=" + selector.Key + "," + selector.Value);
            }

            return new CapabilityRequest(Encoding.UTF8.GetBytes(text.ToString()));
        }

        /// <summary>
        /// A response could only be trusted after checking it against the producer's keys, which
        /// the stand-in does not have; so every response is refused.
        /// </summary>
        public ICapabilityResponse ProcessCapabilityResponse(byte[] response)
        {
            throw new NotSupportedException("The licence client stand-in accepts no licence server response.");
        }

        public IDictionary<string, IEnumerable<IFeature>> GetFeatureCollection()
        {
            return sources.ToDictionary(s => s, s => Enumerable.Empty<IFeature>());
        }
    }
}
