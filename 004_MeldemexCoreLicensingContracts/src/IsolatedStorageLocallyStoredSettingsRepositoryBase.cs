/*
 * Keeps licensing settings as one encrypted file in the user's isolated storage for the
 * application. Loading opens or creates the file named by GetLicenseFileName and returns defaults
 * when it is empty. Otherwise it decrypts the file, deserializes it and applies
 * OverrideSavedSettings. Saving serializes the settings and encrypts them back into the same file.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using Meldemex.Core.Serialization;

namespace Meldemex.Core.Licensing.Contracts
{
    public abstract class IsolatedStorageLocallyStoredSettingsRepositoryBase : LocallyStoredSettingsRepositoryBase
    {
        private readonly IUsableLicensingCryptoProvider _cryptoProvider;
        private readonly IObjectSerializer _serializer;

        protected IsolatedStorageLocallyStoredSettingsRepositoryBase(ILicensingCryptoProvider cryptoProvider, IObjectSerializer serializer)
        {
            // The provider must also implement IUsableLicensingCryptoProvider, which declares the
            // stream encrypt and decrypt calls. Any other implementation, or null, gets
            // ArgumentException.
            _cryptoProvider = cryptoProvider as IUsableLicensingCryptoProvider;
            if (_cryptoProvider == null)
            {
                throw new ArgumentException("cryptoProvider");
            }

            _serializer = serializer;
        }

        public override LocallyStoredSettings GetLicensingStoredSettings()
        {
            var storage = IsolatedStorageFile.GetUserStoreForApplication();

            string serializedSettings;
            // With OpenOrCreate, the first read creates an empty file, and the empty file then
            // yields the initialized defaults.
            using (var stream = new IsolatedStorageFileStream(GetLicenseFileName(), FileMode.OpenOrCreate, storage))
            {
                if (stream.Length < 1)
                {
                    return GetInitializedSettings();
                }

                serializedSettings = _cryptoProvider.DecryptFromStream(stream);
            }

            var settings = _serializer.Deserialize<LocallyStoredSettings>(serializedSettings);
            // After every load, the schedule fields set by OverrideSavedSettings are replaced, so
            // values saved for them do not survive a load.
            OverrideSavedSettings(settings);

            return settings;
        }


        public override void SaveLicensingStoredSettings(LocallyStoredSettings settings)
        {
            var storage = IsolatedStorageFile.GetUserStoreForApplication();
            // OpenOrCreate keeps existing bytes. LicensingCryptoProvider.EncryptToStream sets the
            // stream length before writing, so a shorter payload leaves no old bytes behind.
            using (var stream = new IsolatedStorageFileStream(GetLicenseFileName(), FileMode.OpenOrCreate, storage))
            {
                var serialized = _serializer.Serialize(settings);
                _cryptoProvider.EncryptToStream(stream, serialized);
            }
        }
    }
}
