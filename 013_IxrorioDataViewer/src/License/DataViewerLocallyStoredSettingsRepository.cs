using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Serialization;

namespace Ixrorio.DataViewer.License
{
    /// <summary>
    ///     A locally stored repository for license settings.
    /// </summary>
    public class DataViewerLocallyStoredSettingsRepository : UserProfileLocallyStoredSettingsRepositoryBase
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="DataViewerLocallyStoredSettingsRepository"/> class.
        /// </summary>
        /// <param name="locationProvider">The locations where to look for a settings file.</param>
        /// <param name="cryptoProvider">The CryptoProvider that is used to encrypt/decrypt the settings file.</param>
        /// <param name="serializer">The Object Serializer.</param>
        /// <exception cref="System.ArgumentNullException">Thrown if either <paramref name="locationProvider"/>, <paramref name="cryptoProvider"/>, or <paramref name="serializer"/> is <c>null</c>.</exception>
        /// <exception cref="SecurityException">Thrown if invalid arguments are provided.</exception>
        public DataViewerLocallyStoredSettingsRepository(
            ITrustedStorageLocationProvider locationProvider,
            ILicensingCryptoProvider cryptoProvider,
            IObjectSerializer serializer) : base(locationProvider, cryptoProvider, serializer)
        {
        }

        /// <summary>
        ///     Return the License Settings file name.
        /// </summary>
        /// <returns>A String.</returns>
        protected override string GetLicenseFileName()
        {
            // The base class uses this name to locate the encrypted settings file, so renaming it
            // makes existing installs lose their stored license settings.
            return "IxrorioSurveyViewerLicenseSettings.lic";
        }
    }
}
