/*
 * Parses a string into a GpsCoordinate.
 */
namespace Ixrorio.Core.Images {
    public interface IGpsCoordinatesParser {
        GpsCoordinate Parse(string str);
    }
}
