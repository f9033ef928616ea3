/*
 * Pulls a date and time out of an image string from the text after its "{T" marker.
 */
using System;
using System.Globalization;

namespace Ixrorio.Core.Images
{
	public class ImageDateParser: IImageDateParser
	{
		public DateTime? Parse(string str)
		{
			if (string.IsNullOrWhiteSpace(str))
				return null;

			var whitespaceRemoved = str.Replace(" ", "");
			// Spaces go first, so "{T 03/15/2020, 14:05:00}" becomes "03/15/2020 14:05:00";
			// without "{T", IndexOf gives -1 and parsing starts at the second character.
			var dateString = whitespaceRemoved.Substring(whitespaceRemoved.IndexOf("{T", StringComparison.Ordinal)+2).Replace("}", "").Replace(",", " ");
			DateTime parsedDate;
			if (DateTime.TryParseExact(dateString, "MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedDate))
				return parsedDate;
			return null;
		}
	}
}
