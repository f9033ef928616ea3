/*
 * Reads a JSON string value that holds embedded JSON and deserializes it into
 * AICloudSurveyFileSummaryMetadata. Writing is not supported.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace Ixrorio.Contracts.Domain.AICloud.APIContract.Incoming
{
    public class MetadataStringConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }

        public override bool CanRead => true;

        /// <summary>
        /// With CanWrite false, Json.NET does not call WriteJson, so the throwing body is not
        /// reached through the serializer.
        /// </summary>
        public override bool CanWrite => false;

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
            JsonSerializer serializer)
        {
            string json = reader.Value as string;
            // A null, empty or whitespace string, or a token whose value is not a string, yields
            // null metadata.
            if (string.IsNullOrWhiteSpace(json))
                return null;

            using (var stringReader = new StringReader(json))
            using (var jsonReader = new JsonTextReader(stringReader))
            {
                try
                {
                    // Uses the outer serializer, so its settings and converters also apply to the
                    // embedded JSON.
                    return serializer.Deserialize<AICloudSurveyFileSummaryMetadata>(jsonReader);
                }
                catch
                {
                    // If deserialization fails, return null
                    return null;
                }
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }
    }
}
