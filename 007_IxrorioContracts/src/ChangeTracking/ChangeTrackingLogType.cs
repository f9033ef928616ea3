/*
 * Declares an empty class that has no members, state or behavior.
 */
namespace Ixrorio.Contracts.ChangeTracking
{
    public class ChangeTrackingLogType
    {
    }
}
