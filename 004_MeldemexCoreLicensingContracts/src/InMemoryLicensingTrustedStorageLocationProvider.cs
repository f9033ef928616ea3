/*
 * Supplies no storage location at all: GetTrustedStorageLocation always returns null.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public class InMemoryLicensingTrustedStorageLocationProvider : ILicensingTrustedStorageLocationProvider
    {
        public string GetTrustedStorageLocation()
        {
            return null;
        }
    }
}
