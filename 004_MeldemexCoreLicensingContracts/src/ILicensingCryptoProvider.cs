namespace Meldemex.Core.Licensing.Contracts
{
    /// <summary>
    /// Public handle for the licensing crypto provider. Its members are on the internal
    /// IUsableLicensingCryptoProvider, which the settings repositories cast to.
    /// </summary>
    public interface ILicensingCryptoProvider
    {
    }
}
