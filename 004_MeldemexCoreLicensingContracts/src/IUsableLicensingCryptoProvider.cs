/*
 * Internal extension of ILicensingCryptoProvider that adds encryption and decryption of byte
 * arrays, and of a string written to or read from a stream.
 */
using Meldemex.Core.Container.Scanning;
using System.IO;

namespace Meldemex.Core.Licensing.Contracts
{
    [ExcludeFromScan]
    internal interface IUsableLicensingCryptoProvider : ILicensingCryptoProvider
    {
        byte[] GetEncryptedBytes(byte[] inBytes);

        byte[] GetDecryptedBytes(byte[] inBytes);
        void EncryptToStream(Stream inStream, string value);
        string DecryptFromStream(Stream inStream);
    }
}
