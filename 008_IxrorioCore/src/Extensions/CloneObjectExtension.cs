/*
 * Deep-copies an object by serializing it to JSON with Json.NET and reading it back; null gives
 * default.
 */
using Newtonsoft.Json;

namespace Ixrorio.Core.Extensions
{
	public static class CloneObjectExtension
	{
		public static T CloneJson<T>(this T source)
		{
			if (ReferenceEquals(source, null))
			{
				return default(T);
			}

			var serialized = JsonConvert.SerializeObject(source);
			return JsonConvert.DeserializeObject<T>(serialized);
		}
	}
}
