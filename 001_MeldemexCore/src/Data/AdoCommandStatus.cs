/*
 * Status returned by the command delegates of IAdoQueryBuilder: Continue or Abort.
 */
namespace Meldemex.Core.Data
{
    public enum AdoCommandStatus
    {
        Continue = 0,
        Abort = 1,
    }
}
