namespace Ixrorio.Core.Images
{
	/// <summary>
	/// A position in decimal degrees.
	/// </summary>
	public interface IGpsCoordinate
	{
		decimal Latitude { get; }

		decimal Longitude { get; }
	}
}
