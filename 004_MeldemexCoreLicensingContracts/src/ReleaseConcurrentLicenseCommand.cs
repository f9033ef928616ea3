/*
 * Data-less command matched by the concurrent-license return strategy.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public class ReleaseConcurrentLicenseCommand : ILicenseCommand
    {
    }
}
