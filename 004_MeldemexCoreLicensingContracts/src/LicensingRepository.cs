/*
 * Keeps the license status data in memory, loading it lazily from the locally stored settings
 * repository and writing changes back to it. Reads return the cached object. Saves convert the
 * data to stored settings, persist them and cache a copy rebuilt from those settings. Clearing
 * persists settings with identity, agreement and feature data wiped but timing and notification
 * settings kept, then drops the cache so the next read reloads.
 */
using System.Linq;

namespace Meldemex.Core.Licensing.Contracts
{
	public class LicensingRepository : ILicensingRepository
	{
		protected readonly ILocallyStoredSettingsRepository locallyStoredSettingsRepository;
		/// <summary>
		/// Null means not loaded yet, and Clear sets it back to null to force the next read to go
		/// to storage.
		/// </summary>
		private LicenseStatusData licenseStatusData;

		public LicensingRepository(ILocallyStoredSettingsRepository locallyStoredSettingsRepository)
		{
			this.locallyStoredSettingsRepository = locallyStoredSettingsRepository;
		}

		public LicenseStatusData GetLicenseStatusData()
		{
			// Loads once per instance; later calls return the same object until a save or clear
			// replaces it.
			if (licenseStatusData == null)
			{
				licenseStatusData = BuildLicenseStatusFromSavedInfo();
			}

			return licenseStatusData;
		}

		public void SaveLicenseStatusData(LicenseStatusData licenseStatusData)
		{
			if (licenseStatusData == null)
			{
				throw new System.ArgumentNullException(nameof(licenseStatusData));
			}

			// ExecSaveLicenseStatusData already assigns this field and returns it, so this
			// assignment stores the same object.
			this.licenseStatusData = ExecSaveLicenseStatusData(licenseStatusData);
		}

		public void Clear()
		{
			// Reads through GetLicenseStatusData so that the kept settings come from storage when
			// nothing is cached yet.
			ExecClear(GetLicenseStatusData());

			this.licenseStatusData = null;
		}

		protected virtual LicenseStatusData BuildLicenseStatusFromSavedInfo()
		{
			LocallyStoredSettings locallyStoredSettings = locallyStoredSettingsRepository.GetLicensingStoredSettings();

			// Features is copied with ToArray when present and stays null when the stored settings
			// have none.
			return new LicenseStatusData(
				locallyStoredSettings.ActivationId,
				locallyStoredSettings.LicenseLastSyncDateTime,
				locallyStoredSettings.HasAcceptedLicenseAgreement,
				locallyStoredSettings.ForceIncludeUuid,
				locallyStoredSettings.ConcurrentLicenseModel,
				locallyStoredSettings.OfflineGracePeriod,
				locallyStoredSettings.OfflineGracePeriodUnits,
				locallyStoredSettings.RefreshInterval,
				locallyStoredSettings.RefreshIntervalUnits,
				locallyStoredSettings.ShouldNotifyWhenOffline,
				locallyStoredSettings.OfflineNotificationBeginPeriod,
				locallyStoredSettings.OfflineNotificationBeginPeriodUnits,
				locallyStoredSettings.OfflineNotificationInterval,
				locallyStoredSettings.OfflineNotificationIntervalUnits,
				locallyStoredSettings.LastNotifyOfflineDateTime,
				locallyStoredSettings.Features?.ToArray());
		}

		protected virtual LicenseStatusData ExecSaveLicenseStatusData(LicenseStatusData licenseStatusData)
		{
			// Here ForceIncludeUuid is passed seventh, after the grace period values, whereas the
			// LicenseStatusData constructors in this file take it fourth; keep this order when
			// editing.
			LocallyStoredSettings locallyStoredSettings = new LocallyStoredSettings(
				licenseStatusData.ActivationId,
				licenseStatusData.LastSyncDateTime,
				licenseStatusData.HasAcceptedLicenseAgreement,
				licenseStatusData.ConcurrentLicenseModel,
				licenseStatusData.OfflineGracePeriod,
				licenseStatusData.OfflineGracePeriodUnits,
				licenseStatusData.ForceIncludeUuid,
				licenseStatusData.RefreshInterval,
				licenseStatusData.RefreshIntervalUnits,
				licenseStatusData.ShouldNotifyWhenOffline,
				licenseStatusData.OfflineNotificationBeginPeriod,
				licenseStatusData.OfflineNotificationBeginPeriodUnits,
				licenseStatusData.OfflineNotificationInterval,
				licenseStatusData.OfflineNotificationIntervalUnits,
				licenseStatusData.LastNotifyOfflineDateTime,
				licenseStatusData.Features?.ToArray());

			locallyStoredSettingsRepository.SaveLicensingStoredSettings(locallyStoredSettings);

			// The cache is rebuilt from the settings just saved rather than keeping the caller's
			// object. Unlike the load path, Features is passed on without a new array.
			this.licenseStatusData = new LicenseStatusData(
			    locallyStoredSettings.ActivationId,
                locallyStoredSettings.LicenseLastSyncDateTime,
                locallyStoredSettings.HasAcceptedLicenseAgreement,
                locallyStoredSettings.ForceIncludeUuid,
                locallyStoredSettings.ConcurrentLicenseModel,
                locallyStoredSettings.OfflineGracePeriod,
				locallyStoredSettings.OfflineGracePeriodUnits,
                locallyStoredSettings.RefreshInterval,
				locallyStoredSettings.RefreshIntervalUnits,
                locallyStoredSettings.ShouldNotifyWhenOffline,
                locallyStoredSettings.OfflineNotificationBeginPeriod,
				locallyStoredSettings.OfflineNotificationBeginPeriodUnits,
                locallyStoredSettings.OfflineNotificationInterval,
				locallyStoredSettings.OfflineNotificationIntervalUnits,
                locallyStoredSettings.LastNotifyOfflineDateTime, 
                locallyStoredSettings.Features);

			return this.licenseStatusData;
		}

		protected virtual void ExecClear(LicenseStatusData existingLicenseStatusData)
		{
			// Activation id, last sync time and last offline notification time become null, and
			// the agreement, concurrent and force-UUID flags become false. Features becomes an
			// empty array, while grace period, refresh and notification settings are carried over
			// from the existing data.
			LocallyStoredSettings locallyStoredSettings = new LocallyStoredSettings(
				null,
				null,
				false,
				false,
				existingLicenseStatusData.OfflineGracePeriod,
				existingLicenseStatusData.OfflineGracePeriodUnits,
				false,
				existingLicenseStatusData.RefreshInterval,
				existingLicenseStatusData.RefreshIntervalUnits,
				existingLicenseStatusData.ShouldNotifyWhenOffline,
				existingLicenseStatusData.OfflineNotificationBeginPeriod,
				existingLicenseStatusData.OfflineNotificationBeginPeriodUnits,
				existingLicenseStatusData.OfflineNotificationInterval,
				existingLicenseStatusData.OfflineNotificationIntervalUnits,
				null,
				new LicensedApplicationFeature[0]);

			locallyStoredSettingsRepository.SaveLicensingStoredSettings(locallyStoredSettings);
		}
	}
}
