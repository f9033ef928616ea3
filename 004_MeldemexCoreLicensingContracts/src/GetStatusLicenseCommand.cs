/*
 * Data-less command matched by the status strategy.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public class GetStatusLicenseCommand : ILicenseCommand
    {
    }
}
