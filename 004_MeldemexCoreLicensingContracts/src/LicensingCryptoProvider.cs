/*
 * Encrypts and decrypts licensing data with a password derived from the system drive serial
 * number. XorIt combines the serial with a fixed embedded value, and AESThenHMAC uses the result
 * as the password. The stream helpers convert between UTF-8 text and encrypted bytes. Decryption
 * retries with the fixed value alone when the drive-derived password yields null.
 */
using System;
using System.IO;
using System.Text;
using Meldemex.Core.Extensions;

namespace Meldemex.Core.Licensing.Contracts
{
    internal class LicensingCryptoProvider : IUsableLicensingCryptoProvider, ILicensingCryptoProvider
    {
        private readonly ISystemDriveSerialNumberProvider _systemDriveSerialNumberProvider;

        public LicensingCryptoProvider(ISystemDriveSerialNumberProvider systemDriveSerialNumberProvider)
        {
            _systemDriveSerialNumberProvider = systemDriveSerialNumberProvider;
        }

        byte[] IUsableLicensingCryptoProvider.GetEncryptedBytes(byte[] inBytes)
        {
            byte[] bytes = Convert.FromBase64String("MDAwMDAwMDAwMDAwMA==");
            string driveSerial = _systemDriveSerialNumberProvider.GetCryptoOSHardDriveSerialNumber();
            string str2 = driveSerial.XorIt(Encoding.UTF8.GetString(bytes));
            // A different drive serial yields a different password, so data written here decrypts
            // under the first password only where the same serial is reported.
            return AESThenHMAC.SimpleEncryptWithPassword(inBytes, str2, null);
        }

        byte[] IUsableLicensingCryptoProvider.GetDecryptedBytes(byte[] inBytes)
        {
            byte[] rawBytes = Convert.FromBase64String("MDAwMDAwMDAwMDAwMA==");
            byte[] bytes = Convert.FromBase64String("MDAwMDAwMDAwMDAwMA==");

            string driveSerial = this._systemDriveSerialNumberProvider.GetCryptoOSHardDriveSerialNumber();
            string str2 = driveSerial.XorIt(Encoding.UTF8.GetString(rawBytes));

            // Only a null result triggers the second attempt. If that also yields null, null is
            // returned and the UTF-8 decode in DecryptFromStream throws ArgumentNullException.
            byte[] output = AESThenHMAC.SimpleDecryptWithPassword(inBytes, str2, 0);
            return (output ?? AESThenHMAC.SimpleDecryptWithPassword(inBytes, Encoding.UTF8.GetString(bytes), 0));
        }

        void IUsableLicensingCryptoProvider.EncryptToStream(Stream inSTream, string value)
        {
            byte[] inBytes = Encoding.UTF8.GetBytes(value);
            byte[] encryptThenMac = ((IUsableLicensingCryptoProvider)this).GetEncryptedBytes(inBytes);
            // Setting the length first drops any longer previous content. Write then starts at the
            // current position, which is the start of a freshly opened stream.
            inSTream.SetLength(encryptThenMac.Length);
            inSTream.Write(encryptThenMac, 0, encryptThenMac.Length);
        }

        string IUsableLicensingCryptoProvider.DecryptFromStream(Stream inStream)
        {
            // Sizes one buffer by the stream length and fills it with a single Read from the
            // current position.
            byte[] inBytes = new byte[inStream.Length];
            inStream.Read(inBytes, 0, (int)inStream.Length);
            return Encoding.UTF8.GetString(((IUsableLicensingCryptoProvider)this).GetDecryptedBytes(inBytes));
        }
    }
}
