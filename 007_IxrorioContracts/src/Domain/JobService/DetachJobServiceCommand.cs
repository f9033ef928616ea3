/*
 * Empty message type; an instance carries no data.
 */
namespace Ixrorio.Contracts.Domain.JobService
{
    public class DetachJobServiceCommand
    {
    }
}
