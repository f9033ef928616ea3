/*
 * Names the kinds of file that can be retrieved.
 */
namespace Ixrorio.Contracts.FieldComputer
{
    public enum RetrieveFileType
    {
        Facility,
        Survey,
        MobilePs,
        MobileCis,
        DatFile
    }
}
