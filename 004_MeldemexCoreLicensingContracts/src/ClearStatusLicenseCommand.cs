/*
 * Marker license command with no data; only its type distinguishes it.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public class ClearStatusLicenseCommand : ILicenseCommand
    {
    }
}
