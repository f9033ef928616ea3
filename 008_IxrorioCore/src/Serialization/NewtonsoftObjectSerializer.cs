/*
 * Converts objects to and from JSON with Json.NET's JsonConvert, passing no settings.
 * Deserialization builds an instance of the requested target type, while serialization works from
 * the object's runtime type.
 */
using System;
using Meldemex.Core.Serialization;
using Newtonsoft.Json;

namespace Ixrorio.Core.Serialization
{
    public class NewtonsoftObjectSerializer : INewtonsoftObjectSerializer
    {
        public object Deserialize(Type targetType, string serialized)
        {
            return JsonConvert.DeserializeObject(serialized, targetType);
        }

        public string Serialize(Type targetType, object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
