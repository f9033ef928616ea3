/*
 * Converts a license status into the data saved by the licensing repository. Every field comes
 * from the status, except ForceIncludeUuid, which comes from the previously saved data.
 */
using System.Linq;

namespace Meldemex.Core.Licensing.Contracts
{
    public class LicenseStatusDataFactory : ILicenseStatusDataFactory
    {
        /// <summary>
        /// savedStatusData, licenseStatus.ActivationId and licenseStatus.LicenseModel are all
        /// dereferenced, so none of them may be null. The features array is copied with ToArray, so
        /// the saved data does not share the status's array. A null feature list stays null.
        /// </summary>
        public LicenseStatusData Create(LicenseStatus licenseStatus, LicenseStatusData savedStatusData)
        {
            return new LicenseStatusData(
                licenseStatus.ActivationId.OriginalActivationId,
                licenseStatus.LastSyncDateTime,
                licenseStatus.StatusState.HasFlag(LicenseStatusState.HasAcceptedLicenseAgreement),
                savedStatusData.ForceIncludeUuid,
                licenseStatus.LicenseModel.ConcurrentLicenseModel,
                licenseStatus.LicenseModel.OfflineGracePeriod,
                licenseStatus.LicenseModel.OfflineGracePeriodUnits,
                licenseStatus.LicenseModel.RefreshInterval,
                licenseStatus.LicenseModel.RefreshIntervalUnits,
                licenseStatus.LicenseModel.ShouldNotifyWhenOffline,
                licenseStatus.LicenseModel.OfflineNotificationBeginPeriod,
                licenseStatus.LicenseModel.OfflineNotificationBeginPeriodUnits,
                licenseStatus.LicenseModel.OfflineNotificationInterval,
                licenseStatus.LicenseModel.OfflineNotificationIntervalUnits,
                licenseStatus.LastNotifyOfflineDateTime,
                licenseStatus.Features?.ToArray());
        }
    }
}
