/*
 * Immutable latitude and longitude pair held as decimals, set once when constructed.
 */
namespace Ixrorio.Core.Images
{
	public class GpsCoordinate : IGpsCoordinate
	{
		public GpsCoordinate(decimal latitude, decimal longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public decimal Latitude { get; }

		public decimal Longitude { get; }
	}
}
