/*
 * Command with no data and no logic; its type alone identifies the request.
 */
namespace Ixrorio.Contracts.ChangeTracking
{
    public class DisableChangeTrackingGloballyCommand
    {
        public DisableChangeTrackingGloballyCommand()
        {
        }
    }
}
