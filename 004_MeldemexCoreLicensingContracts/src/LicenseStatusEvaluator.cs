/*
 * Answers yes/no questions about one LicenseStatus captured at construction. Most methods test a
 * single bit in its StatusState. The concurrent-license methods first require a concurrent license
 * model. The two feature lookups use dictionaries that are built from the status's feature list on
 * first use and then reused. Nothing here changes the status, and no method in this class reads
 * the stored ICurrentDateTime.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Meldemex.Core.Licensing.Contracts;
using Meldemex.Core.Services;

namespace Meldemex.Core.Licensing.Contracts
{
    /// <summary>
    /// Flag checks use HasFlag, so each returns true whenever its bit is set, whatever other bits
    /// are combined with it; for example, Activated | Validated answers true to both
    /// HasBeenActivated and HasBeenValidated.
    /// </summary>
    public class LicenseStatusEvaluator : ILicenseStatusEvaluator
    {
        protected readonly ICurrentDateTime currentDateTime;

        /// <summary>
        /// Name-keyed cache of LicenseStatus.Features. It stays null until the first
        /// IsLicensedForFeature call that finds a non-null feature list.
        /// </summary>
        protected IDictionary<string, LicensedApplicationFeature> featuresByName;

        /// <summary>
        /// Code-keyed counterpart of featuresByName, filled on the first IsLicensedForFeatureCode
        /// call that finds a non-null feature list.
        /// </summary>
        protected IDictionary<string, LicensedApplicationFeature> featuresByCode;

        public LicenseStatusEvaluator(LicenseStatus licenseStatus, ICurrentDateTime currentDateTime)
        {
            this.currentDateTime = currentDateTime;
            this.LicenseStatus = licenseStatus;
        }

        public LicenseStatus LicenseStatus { get; }

        public virtual bool IsReturned()
        {
            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.Returned);
        }

        public virtual bool IsExpired()
        {
            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.Expired);
        }

        public virtual bool IsAlreadyUsed()
        {
            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.AlreadyUsed);
        }

        public virtual bool IsLicensedForFeature(string feature)
        {
            return this.ExecIsLicensedForFeatureByName(feature);
        }

        public virtual bool IsLicensedForFeatureCode(string featureCode)
        {
            return this.ExecIsLicensedForFeatureByCode(featureCode);
        }

        public virtual bool HasBeenActivated()
        {
            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.Activated);
        }

        public virtual bool HasAcceptedLicenseAgreement()
        {
            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.HasAcceptedLicenseAgreement);
        }

        public virtual bool HasBeenValidated()
        {
            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.Validated);
        }

        public bool InvalidActivationId()
        {
            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.InvalidActivationId);
        }

        public virtual bool ServerUnavailable()
        {
            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.ServerUnavailable);
        }

        public virtual bool OfflineGracePeriodExpired()
        {
            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.OfflineGracePeriodExpired);
        }

        public bool RefreshIntervalExpired()
        {
            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.RefreshIntervalExpired);
        }

        public virtual bool RefreshInterExpired()
        {
            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.OfflineGracePeriodExpired);
        }

        public virtual bool InvalidProductConfiguration()
        {
            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.InvalidProductConfiguration);
        }

        public virtual bool ProblemWithDevice()
        {
            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.ProblemWithDevice);
        }

        public virtual bool UnknownError()
        {
            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.UnknownError);
        }

        public bool IsConcurrentLicenseModel()
        {
            return this.LicenseStatus.LicenseModel.ConcurrentLicenseModel;
        }

        /// <summary>
        /// Returns false outright for a non-concurrent model, even if the ConcurrentLicenseObtained
        /// bit is set.
        /// </summary>
        public virtual bool ConcurrentLicenseObtained()
        {
            if (!this.LicenseStatus.LicenseModel.ConcurrentLicenseModel)
            {
                return false;
            }

            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.ConcurrentLicenseObtained);
        }

        public bool ConcurrentLicenseReturned()
        {
            if (!this.LicenseStatus.LicenseModel.ConcurrentLicenseModel)
            {
                return false;
            }

            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.ConcurrentLicenseReturned);
        }

        /// <summary>
        /// For a concurrent model this is true when the Unavailable bit is set or the Obtained bit
        /// is missing. A status carrying neither bit, such as one with only
        /// ConcurrentLicenseReturned, therefore counts as not available.
        /// </summary>
        public virtual bool ConcurrentLicenseNotAvailable()
        {
            if (!this.LicenseStatus.LicenseModel.ConcurrentLicenseModel)
            {
                return false;
            }

            return this.LicenseStatus.StatusState.HasFlag(
                       LicenseStatusState.ConcurrentLicenseUnavailable) ||
                   !this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.ConcurrentLicenseObtained);
        }

        public virtual bool ShouldNotify()
        {
            return this.LicenseStatus.StatusState.HasFlag(LicenseStatusState.NotifyUser);
        }

        /// <summary>
        /// A null feature list means no feature is licensed. Otherwise the lookup uses exact keys
        /// with the default string comparer, so it is case-sensitive.
        /// </summary>
        protected virtual bool ExecIsLicensedForFeatureByCode(string featureCode)
        {
            if (this.LicenseStatus.Features == null)
            {
                return false;
            }

            // Built once and reused on later calls. ToDictionary throws ArgumentException if two
            // features share a Code and ArgumentNullException if a Code is null. The field is
            // assigned only after a successful build, so the next call retries it.
            this.featuresByCode = this.featuresByCode
                                  ?? this.LicenseStatus.Features.ToDictionary(x => x.Code);
            // A null featureCode makes TryGetValue throw ArgumentNullException instead of
            // returning false.
            return this.featuresByCode.TryGetValue(featureCode, out var _);
        }

        protected virtual bool ExecIsLicensedForFeatureByName(string feature)
        {
            if (this.LicenseStatus.Features == null)
            {
                return false;
            }

            // Same one-time build as the code cache, keyed by Name instead; duplicate or null
            // names throw the same way.
            this.featuresByName = this.featuresByName
                                  ?? this.LicenseStatus.Features.ToDictionary(x => x.Name);
            return this.featuresByName.TryGetValue(feature, out var _);
        }
    }
}
