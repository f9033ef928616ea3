/*
 * Data-less command accepted by the validate strategy alongside validation and activation.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public class ConcurrentLicenseHeartbeatLicenseCommand : ILicenseCommand
    {
    }
}
