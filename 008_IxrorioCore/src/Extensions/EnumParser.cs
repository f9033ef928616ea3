using System;

namespace Ixrorio.Core.Extensions
{
	public static class EnumParser
	{
		/// <summary>
		/// Parsing ignores case and also accepts numeric strings, even ones that are not defined
		/// members. Failure throws IxrorioException.
		/// </summary>
		public static T Parse<T>(string o) where T : struct
		{
			T parsed;
			if(Enum.TryParse(o, true, out parsed)) return parsed;
			throw new IxrorioException("Invalid {0} value: {1}", typeof(T).Name, o);
		}
	}
}
