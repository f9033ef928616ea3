using System.Globalization;
using System.Text.RegularExpressions;

namespace Ixrorio.Core.Images
{
	/// <summary>
	/// Parses "ImageString" field from ImageItem object from the image database
	/// </summary>
	public class GpsCoordinatesParser : IGpsCoordinatesParser
	{
		/// <summary>
		/// Expects input starting "{Glat,lon}", for example "{G12.5,-3.25}". Spaces are removed
		/// first. Unparsable or empty input returns null.
		/// </summary>
		public GpsCoordinate Parse(string str)
		{
			if (string.IsNullOrWhiteSpace(str))
				return null;

			str = str.Replace(" ", "");
			// Each unescaped '.' matches any character. decimal.TryParse then rejects odd
			// separators, parsing with the invariant culture.
			var regex = new Regex(@"^\{G(-?\d*.?\d*),(-?\d*.?\d*)\}\.*");
			var match = regex.Match(str);
			if(!match.Success) return null;
			if (match.Groups.Count != 3) return null;
			decimal latitude;
			decimal longitude;
			if (!decimal.TryParse(match.Groups[1].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out latitude)) return null;
			if (!decimal.TryParse(match.Groups[2].Value, NumberStyles.Number, CultureInfo.InvariantCulture, out longitude)) return null;
			return new GpsCoordinate(latitude, longitude);
		}
	}
}
