using System;
using System.IO;
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Container;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Localization;
using Meldemex.Core.Serialization;

namespace Meldemex.Core.Licensing.Tests
{
    /// <summary>
    /// Joins 001, 004 and 003 as the program does: the bootstrapper scans the assemblies for their
    /// registries, the container is frozen and a child container is used. The test supplies what
    /// the program (013) supplies: the feature list and the settings repository. The drive serial
    /// (WMI) is fixed.
    /// </summary>
    public static class LicensingChain
    {
        public const string ActivationId = "ABCD-1234-ABCD-1234-ABCD-1234-ABCD-1234";

        public static IContainer Build(ILocallyStoredSettingsRepository settings, string driveSerial = "ab12")
        {
            var root = new AiCoreBootstrapper().Initialize(
                new[] { typeof(AiCoreRegistry).Assembly, typeof(LicensingContractsRegistry).Assembly, typeof(LicensingRegistry).Assembly },
                c =>
                {
                    c.Set<ILocalizedStringsResourceManagerProvider, AiCoreBootstrapper.NullLocalizedStringsResourceManagerProvider>();
                    c.Set<IApplicationFeatureProvider, TestFeatures>();
                    c.Set<ISystemDriveSerialNumberProvider>(new FixedSerial(driveSerial));
                    c.Set<ILocallyStoredSettingsRepository>(settings);
                },
                s => s.LookForModules());
            return root.FreezeInstance().CreateChildContainer();
        }

        /// <summary>
        /// Settings as a previous activation against the licence server would have left them.
        /// </summary>
        public static InMemoryLocallyStoredSettingsRepository Saved(DateTime? lastSync, params LicensedApplicationFeature[] features)
        {
            var repository = new InMemoryLocallyStoredSettingsRepository();
            repository.SaveLicensingStoredSettings(new LocallyStoredSettings(ActivationId, lastSync, true, false) { Features = features });
            return repository;
        }

        public static LicensedApplicationFeature Feature(DateTime? start, DateTime? expiration, bool perpetual = false)
        {
            return new LicensedApplicationFeature("viewer", "V1", 1, 0, true, null, expiration, start, perpetual, true);
        }
    }

    public class TestFeatures : ApplicationFeatureProviderBase
    {
        protected override ApplicationFeature[] BuildApplicationFeatures()
        {
            return new[] { new ApplicationFeature("viewer", "V1"), new ApplicationFeature("editor", "E1") };
        }
    }

    public class FixedSerial : ISystemDriveSerialNumberProvider
    {
        private readonly string serial;

        public FixedSerial(string serial) => this.serial = serial;

        public string GetOSHardDriveSerialNumber() => serial;

        public string GetCryptoOSHardDriveSerialNumber() => serial;

        public string GetHardDriveSerialNumber(string driveLetter) => serial;
    }

    public class TempStorage : ITrustedStorageLocationProvider
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "licensing-tests", Guid.NewGuid().ToString("N"));

        public string GetTrustedStorageLocation() => Folder;
    }

    /// <summary>
    /// An encrypted settings file in the trusted storage folder, as the program's repository is.
    /// </summary>
    public class FileSettings : UserProfileLocallyStoredSettingsRepositoryBase
    {
        public FileSettings(ITrustedStorageLocationProvider location, ILicensingCryptoProvider crypto, IObjectSerializer serializer)
            : base(location, crypto, serializer)
        {
        }

        protected override string GetLicenseFileName() => "test.lic";
    }
}
