/*
 * Data-less command accepted by the validate strategy.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public class ValidateLicenseCommand : ILicenseCommand
    {
    }
}
