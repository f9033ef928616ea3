using System.IO;
using System.Text;
using Meldemex.Core.Container;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Localization;
using Meldemex.Core.Serialization;
using Xunit;
using static Meldemex.Core.Licensing.Tests.LicensingChain;

namespace Meldemex.Core.Licensing.Tests
{
    public class LocalSettingsTests
    {
        private static FileSettings Settings(TempStorage storage, string driveSerial)
        {
            var container = Build(new InMemoryLocallyStoredSettingsRepository(), driveSerial);
            return new FileSettings(storage, container.Get<ILicensingCryptoProvider>(), container.Get<IObjectSerializer>());
        }

        [Fact]
        public void Settings_are_stored_encrypted_and_a_changed_or_moved_file_is_refused()
        {
            var storage = new TempStorage();
            var path = Path.Combine(storage.Folder, "test.lic");
            var repository = new LicensingRepository(Settings(storage, "ab12"));
            var saved = repository.GetLicenseStatusData();
            repository.SaveLicenseStatusData(new LicenseStatusData(ActivationId, null, true, false, false, saved.OfflineGracePeriod, saved.OfflineGracePeriodUnits,
                saved.RefreshInterval, saved.RefreshIntervalUnits, true, 30, TimeUnits.Days, 6, TimeUnits.Days, null, new LicensedApplicationFeature[0]));

            Assert.DoesNotContain(ActivationId, Encoding.UTF8.GetString(File.ReadAllBytes(path)));
            var read = new LicensingRepository(Settings(storage, "ab12")).GetLicenseStatusData();
            Assert.Equal(ActivationId, read.ActivationId);
            Assert.True(read.HasAcceptedLicenseAgreement);

            // Keyed by the drive serial: another machine cannot read it.
            AssertRefused(storage, "cd34");

            var bytes = File.ReadAllBytes(path);
            bytes[bytes.Length / 2] ^= 1;
            File.WriteAllBytes(path, bytes);
            AssertRefused(storage, "ab12");
        }

        /// <summary>
        /// The refusal the program shows at start: the licence manager's status over the file.
        /// </summary>
        private static void AssertRefused(TempStorage storage, string driveSerial)
        {
            var container = Build(Settings(storage, driveSerial), driveSerial);

            var status = container.Get<IFactory<ILicenseManager>>().Create().GetLicenseStatus();

            Assert.Equal(LicenseStatusState.UnknownError, status.StatusState);
            Assert.Equal(container.Get<ILocalizedStrings>()["licensing_error_while_obtaining_current_status"], status.Message);
        }
    }
}
