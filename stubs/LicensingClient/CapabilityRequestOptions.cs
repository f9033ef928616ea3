// Stand-in for the licence client SDK that 003 (Meldemex.Core.Licensing) calls in namespace VelriVia:
// the client SDK and its licence server are proprietary and cannot be had here. Written from the
// calls in 003 only.
using System.Collections.Generic;

namespace VelriVia
{
    public enum CapabilityRequestOperation
    {
        Request
    }

    public interface ICapabilityRequestOptions
    {
        CapabilityRequestOperation Operation { get; set; }

        bool ForceResponse { get; set; }

        /// <summary>
        /// Keep the features already held and add to them.
        /// </summary>
        bool Incremental { get; set; }

        bool IncludeVendorDictionary { get; set; }

        bool ForceIncludeUuid { get; set; }

        void AddRightsId(string rightsId, int count);

        void AddDesiredFeature(FeatureData feature);

        void AddFeatureSelectorItem(string key, string value);
    }

    /// <summary>
    /// A feature asked for by name, version and count.
    /// </summary>
    public class FeatureData
    {
        public FeatureData(string name, string version, int count)
        {
            Name = name;
            Version = version;
            Count = count;
        }

        public string Name { get; }

        public string Version { get; }

        public int Count { get; }
    }

    /// <summary>
    /// The encoded request, ready to send.
    /// </summary>
    public class CapabilityRequest
    {
        private readonly byte[] data;

        internal CapabilityRequest(byte[] data)
        {
            this.data = data;
        }

        public byte[] ToArray()
        {
            return (byte[])data.Clone();
        }
    }

    internal sealed class CapabilityRequestOptions : ICapabilityRequestOptions
    {
        public CapabilityRequestOperation Operation { get; set; }

        public bool ForceResponse { get; set; }

        public bool Incremental { get; set; }

        public bool IncludeVendorDictionary { get; set; }

        public bool ForceIncludeUuid { get; set; }

        public List<KeyValuePair<string, int>> RightsIds { get; } = new List<KeyValuePair<string, int>>();

        public List<FeatureData> DesiredFeatures { get; } = new List<FeatureData>();

        public List<KeyValuePair<string, string>> FeatureSelectorItems { get; } = new List<KeyValuePair<string, string>>();

        public void AddRightsId(string rightsId, int count)
        {
            RightsIds.Add(new KeyValuePair<string, int>(rightsId, count));
        }

        public void AddDesiredFeature(FeatureData feature)
        {
            DesiredFeatures.Add(feature);
        }

        public void AddFeatureSelectorItem(string key, string value)
        {
            FeatureSelectorItems.Add(new KeyValuePair<string, string>(key, value));
        }
    }
}
