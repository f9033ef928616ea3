/*
 * Entry point for licensing operations on this host, covering status queries, validation,
 * activation, agreement acceptance, license return, concurrent-seat handling, notification
 * acknowledgement and clearing. Most operations come in pairs: one form returns a LicenseStatus
 * directly, and a Try form returns a bool with the status as an out value.
 */
using System;

namespace Meldemex.Core.Licensing.Contracts
{
    public interface ILicenseManager
    {
        /// <summary>
        /// Unlike the other Try methods, this one hands back the failure as an out Exception.
        /// </summary>
        bool TryGetHostId(out string hostId, out Exception ex);

        string GetHostId();

        LicenseStatus GetLicenseStatus();

        ILicenseStatusEvaluator GetLicenseStatusEvaluator();

        LicenseStatus ValidateLicense();

        bool TryValidateLicense(out LicenseStatus licenseStatus);

        LicenseStatus Activate(string key);

        bool TryActivate(string activationid, out LicenseStatus licenseStatus);

        LicenseStatus AcceptLicenseAgreement();

        bool TryAcceptLicenseAgreement(out LicenseStatus licenseStatus);

        LicenseStatus ReturnLicense();

        bool TryReturnLicense(out LicenseStatus licenseStatus);

        LicenseStatus SendConcurrentLicenseHeartbeat();

        bool TrySendConcurrentLicenseHeartbeat(out LicenseStatus licenseStatus);

        LicenseStatus ReleaseConturnLicenseToPool();

        bool TryReleaseConcurrentLicenseToPool(out LicenseStatus licenseStatus);

        LicenseStatus AcknowledgeNotification();

        bool TryAcknowledgeNotification(out LicenseStatus licenseStatus);

        LicenseStatus ClearLicense();

        bool TryClearLicense(out LicenseStatus licenseStatus);
    }
}
