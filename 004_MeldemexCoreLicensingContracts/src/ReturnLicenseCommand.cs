/*
 * Data-less command matched by the license-return strategy.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public class ReturnLicenseCommand : ILicenseCommand
    {
    }
}
