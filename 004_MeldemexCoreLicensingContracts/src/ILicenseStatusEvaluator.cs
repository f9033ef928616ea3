/*
 * Exposes one LicenseStatus and a set of bool questions about it. Many are named after
 * LicenseStatusState flags, such as Expired, ServerUnavailable and ProblemWithDevice.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface ILicenseStatusEvaluator
    {
        LicenseStatus LicenseStatus { get; }

        bool IsReturned();

        bool IsExpired();

        bool IsAlreadyUsed();

        bool HasBeenActivated();

        bool HasAcceptedLicenseAgreement();

        /// <summary>
        /// Feature checks come in two forms, by name or by code, matching the lookups of
        /// IApplicationFeatureProvider.
        /// </summary>
        bool IsLicensedForFeature(string feature);

        bool IsLicensedForFeatureCode(string featureCode);

        bool HasBeenValidated();

        bool InvalidActivationId();

        bool ServerUnavailable();

        bool OfflineGracePeriodExpired();

        bool RefreshIntervalExpired();

        bool InvalidProductConfiguration();

        bool ProblemWithDevice();
        
        bool UnknownError();

        bool IsConcurrentLicenseModel();

        bool ConcurrentLicenseObtained();

        bool ConcurrentLicenseReturned();

        bool ConcurrentLicenseNotAvailable();

        bool ShouldNotify();
    }
}
