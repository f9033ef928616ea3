/*
 * Names the places a retrieved file can come from.
 */
namespace Ixrorio.Contracts.FieldComputer
{
    public enum RetrieveFileLocation
    {
        Disk,
        FieldComputer, 
        IsCloud, 
        Mobile 
    }

}
