/*
 * Converts objects to and from JSON strings with DataContractJsonSerializer, using UTF-8 for the
 * text. Both directions switch the current thread's culture and UI culture to InvariantCulture for
 * the duration of the call and restore them in a finally block, so output does not depend on the
 * caller's locale. The extension methods add generic wrappers that take the type from T, a copy
 * built as a serialize-then-deserialize round trip, and an equality test over the serialized text.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Globalization;

namespace Meldemex.Core.Serialization
{
    public class ObjectSerializer : IObjectSerializer
    {

        // NOTICE that this class ECPLICITLY changes the current culture to InvariantCulture.  
        // If you are troubleshooting any issues here.  Make certain that you have set your debugging session culture to InvariantCulture
        public string Serialize(System.Type targetType, object obj)
        {
            

            // The caller's cultures are saved before being replaced; the finally block puts both
            // back even when serialization throws.
            var currentTenant = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            var currentUITenant = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            try
            {
                var serializer = new DataContractJsonSerializer(targetType);

                using (var memoryStream = new MemoryStream())
                {
                    serializer.WriteObject(memoryStream, obj);
                    // ToArray copies the whole buffer whatever the stream position, so no rewind
                    // is needed before decoding.
                    var s = Encoding.UTF8.GetString(memoryStream.ToArray());
                    return s;
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = currentTenant;
                Thread.CurrentThread.CurrentUICulture = currentUITenant;
            }
        }

        public object Deserialize(System.Type targetType, string serialized)
        {
            var currentTenant = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            var currentUITenant = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            try
            {
                var serializer = new DataContractJsonSerializer(targetType);

                // The string is encoded back to UTF-8 bytes, the same encoding Serialize produces.
                using (var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(serialized)))
                {
                    return serializer.ReadObject(memoryStream);
                }

            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = currentTenant;
                Thread.CurrentThread.CurrentUICulture = currentUITenant;
            }
        }
    }

    public static class ObjectSerializerExtensions
    {
        public static string Serialize<T>(this IObjectSerializer serializer, T obj)
        {
            return serializer.Serialize(typeof (T), obj);
        }

        public static T Deserialize<T>(this IObjectSerializer serializer, string serialized)
        {
            return (T)serializer.Deserialize(typeof(T), serialized);
        }

        /// <summary>
        /// The copy is a new object graph of type T, holding only what the data contract serializer
        /// writes and reads.
        /// </summary>
        public static T Copy<T>(this IObjectSerializer serializer, T obj)
        {
            var serialized = serializer.Serialize(obj);
            return serializer.Deserialize<T>(serialized);
        }

        /// <summary>
        /// Equality is judged by the hash codes of the two JSON strings, both produced with
        /// typeof(T), so objects count as equal when their serialized forms hash alike.
        /// </summary>
        public static bool IsEqual<T>(this IObjectSerializer serializer, T x, T y)
        {
            return serializer.Serialize(x).GetHashCode() == serializer.Serialize(y).GetHashCode();
        }
    }
}
