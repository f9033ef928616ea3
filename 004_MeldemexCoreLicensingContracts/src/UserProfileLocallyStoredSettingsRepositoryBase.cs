/*
 * Stores licensing settings as an encrypted file in a folder supplied by the location provider.
 * Loading reads the raw bytes and decrypts them to UTF-8 text. It returns defaults when that text
 * is empty, and otherwise deserializes and applies OverrideSavedSettings. Saving runs the reverse
 * path of serialize, encrypt, write. Each step is a separate method, and the read steps and
 * SaveEncryptedBytes can be overridden.
 */
using System;
using System.IO;
using System.Text;
using Meldemex.Core.Serialization;

namespace Meldemex.Core.Licensing.Contracts
{
    public abstract class UserProfileLocallyStoredSettingsRepositoryBase : LocallyStoredSettingsRepositoryBase
    {
        private readonly IUsableLicensingCryptoProvider _cryptoProvider;
        private readonly IObjectSerializer _serializer;

        protected UserProfileLocallyStoredSettingsRepositoryBase(ITrustedStorageLocationProvider locationProvider, ILicensingCryptoProvider cryptoProvider, IObjectSerializer serializer)
        {
            // The location provider goes into the base-class field. Only the crypto provider is
            // checked, and it must also implement IUsableLicensingCryptoProvider.
            this._locationProvider = locationProvider;
            this._cryptoProvider = cryptoProvider as IUsableLicensingCryptoProvider;
            if (this._cryptoProvider == null)
            {
                throw new ArgumentException("cryptoProvider");
            }

            _serializer = serializer;
        }

        public override LocallyStoredSettings GetLicensingStoredSettings()
        {
            string licensingStoredString = this.GetLicensingStoredString();
            // A missing or empty file gives empty text, and therefore defaults instead of a
            // deserialization attempt.
            if (string.IsNullOrEmpty(licensingStoredString))
            {
                return this.GetInitializedSettings();
            }
            LocallyStoredSettings settings = this._serializer.Deserialize<LocallyStoredSettings>(licensingStoredString);
            this.OverrideSavedSettings(settings);
            return settings;
        }

        public virtual string GetLicensingStoredString()
        {
            byte[] licensingStoredBytes = this.GetLicensingStoredBytes();
            // No stored bytes means no decryption is attempted.
            if (licensingStoredBytes.Length < 1)
            {
                return string.Empty;
            }
            return Encoding.UTF8.GetString(this._cryptoProvider.GetDecryptedBytes(licensingStoredBytes));
        }

        public virtual byte[] GetLicensingStoredBytes()
        {
            // Combines the provider's folder, queried anew on each call, with the subclass's file
            // name.
            string path = Path.Combine(this._locationProvider.GetTrustedStorageLocation(), GetLicenseFileName());
            if (!File.Exists(path))
            {
                return new byte[0];
            }
            byte[] buffer;
            using (FileStream stream = File.OpenRead(path))
            {
                buffer = new byte[stream.Length];
                // Reads the whole file with a single Read into a buffer sized by its length.
                stream.Read(buffer, 0, (int)stream.Length);
            }
            return buffer;
        }

        public override void SaveLicensingStoredSettings(LocallyStoredSettings settings)
        {
            string serializedSettings = GetSerializedSettings(settings);
            byte[] encryptedBytes = GetEncryptedBytes(serializedSettings);
            SaveEncryptedBytes(encryptedBytes);
        }

        public override void SaveEncryptedBytes(byte[] encryptedBytes)
        {
            string folder = this._locationProvider.GetTrustedStorageLocation();
            if (!Directory.Exists(folder))
            {
                // Created on the first save. CreateDirectory also creates any missing parent
                // folders.
                Directory.CreateDirectory(folder);
            }
            // File.OpenWrite does not truncate an existing file, so the SetLength call removes
            // leftover bytes when the new content is shorter.
            using (FileStream stream = File.OpenWrite(Path.Combine(folder, GetLicenseFileName())))
            {
                stream.SetLength(encryptedBytes.Length);
                stream.Write(encryptedBytes, 0, encryptedBytes.Length);
            }
        }

        protected string GetSerializedSettings(LocallyStoredSettings settings)
        {
            return _serializer.Serialize(settings);
        }

        protected byte[] GetEncryptedBytes(string serializedSettings)
        {
            return this._cryptoProvider.GetEncryptedBytes(Encoding.UTF8.GetBytes(serializedSettings));
        }
    }
}
