/*
 * Supplies the location string of trusted storage as one parameterless call.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface ITrustedStorageLocationProvider
    {
        string GetTrustedStorageLocation();
    }
}
