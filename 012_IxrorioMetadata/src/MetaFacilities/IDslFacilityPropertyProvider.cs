/*
 * Reads a facility attribute by name, with the facility given as a string token.
 */
namespace Ixrorio.Metadata.MetaFacilities
{
    public interface IDslFacilityPropertyProvider
    {
        object GetFacilityAttribute(string facilityCodeToken, string propertyName);
    }
}
