namespace Meldemex.Core.Licensing.Contracts
{
    /// <summary>
    /// Returns where the licence client keeps its trusted storage (null: in memory).
    /// </summary>
    public interface ILicensingTrustedStorageLocationProvider
    {
        string GetTrustedStorageLocation();
    }
}
