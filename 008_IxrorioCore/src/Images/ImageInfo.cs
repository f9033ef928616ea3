/*
 * Turns one 'µ'-delimited image string into an image record. Fields are read by position, and each
 * one is optional, so a short string leaves later properties at their defaults. The fifth field
 * goes to both injected parsers, one for GPS coordinates and one for the date. When either parser
 * fails, the message goes into Errors and construction carries on. The index becomes Order, and
 * the user profile id fills both the created and last-user fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Meldemex.Core.Primitives;

namespace Ixrorio.Core.Images
{
	public class ImageInfo
	{
		private readonly IList<string> _errors = new List<string>();

		public ImageInfo(string imageString, int index, Guid? userProfileId, IGpsCoordinatesParser gpsCoordinatesParser, IImageDateParser dateParser)
		{
			// Expected order: file path, description, primary flag, id in braces, then combined
			// GPS and date text.
			var split = imageString.Split('µ');
			if (split.Length == 0) return;
			if (split.Length >= 1)
			{
				FullPathName = split[0];
				// FileInfo.Name keeps only the part after the last directory separator.
				Name = new FileInfo(split[0]).Name;
			}
			if (split.Length >= 2) Description = split[1];
			if (split.Length >= 3) IsPrimary = AllegroBooleanTrueValue(split[2]);

			if (split.Length >= 4)
			{
				Guid id;
				// Braces are stripped before parsing; an id that doesn't parse leaves ImageId as
				// Guid.Empty, while a missing fourth field gets a new CombGuid instead.
				if (Guid.TryParse(split[3].Replace("{", "").Replace("}", ""), out id)) ImageId = id;
			}
			else
			{
				ImageId = CombGuid.NewGuid();
			}

			if (split.Length >= 5)
			{
				// The same text has to carry both the "{G" coordinates and the "{T" timestamp,
				// since each parser looks for its own marker.
				var str = split[4];
				var gpsCoordinate = gpsCoordinatesParser.Parse(str);
				if (gpsCoordinate != null)
				{
					Latitude = gpsCoordinate.Latitude;
					Longitude = gpsCoordinate.Longitude;
				}
				else
				{
					_errors.Add("Failed to parse GPS coordinates: " + str);
				}
				var date = dateParser.Parse(str);
				// One parsed date sets both the creation and last update times.
				if (date.HasValue)
					CreatedDateTime = LastUpdateDateTime = date;
				else
					_errors.Add("Failed to parse CreatedDateTime: " + str);
			}

			Order = index;
			CreatedUserProfileId = LastUserProfileId = userProfileId;
		}

		/// <summary>
		/// True for "Y", anything starting with "T" such as "True" or "t", or "1", ignoring case;
		/// null, empty or whitespace gives false.
		/// </summary>
		private static bool AllegroBooleanTrueValue(string isPrimaryString)
		{
			if (string.IsNullOrWhiteSpace(isPrimaryString))
				return false;
			if (string.Compare(isPrimaryString, "Y", StringComparison.InvariantCultureIgnoreCase) == 0)
				return true;
			if (string.Compare(isPrimaryString.Substring(0,1), "T", StringComparison.InvariantCultureIgnoreCase) == 0)
				return true;
			if (string.Compare(isPrimaryString, "1", StringComparison.InvariantCultureIgnoreCase) == 0)
				return true;
			return false;
		}

		public string Name { get; }
		public string FullPathName { get; }
		public string Description { get; }
		public Guid ImageId { get; }
		public bool IsPrimary { get; }
		public int Order { get; }
		public decimal? Latitude { get; }
		public decimal? Longitude { get; }
		public DateTime? CreatedDateTime { get; }
		public Guid? CreatedUserProfileId { get; }
		public DateTime? LastUpdateDateTime { get; }
		public Guid? LastUserProfileId { get; }
		/// <summary>
		/// Returns a fresh copy on each call, so callers can't change the stored list.
		/// </summary>
		public string[] Errors => _errors.ToArray();

		public override string ToString()
		{
			// Pipe-separated path, description, primary flag and id.
			return $"{FullPathName}|{Description}|{IsPrimary}|{ImageId}";
		}
	}
}
