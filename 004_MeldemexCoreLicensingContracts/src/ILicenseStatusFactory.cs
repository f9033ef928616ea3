/*
 * Creates LicenseStatus values from saved data alone, from a capability outcome combined with
 * saved data, or from an exception. It also derives statuses from a current status after agreement
 * acceptance or notification acknowledgement, and builds an invalid-activation-ID state.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface ILicenseStatusFactory
    {
        LicenseStatus Create(LicenseStatusData statusData);

        LicenseStatus Create(ParsedActivationId parsedActivationId, LicenseStatusData statusData, CapabilityResponseStatus capabilityResponseStatus, LicenseModel licenseModel);

        LicenseStatus CreateExceptionStatus(System.Exception exception, string message);

        LicenseStatus CreateAcceptedLicenseAgreementStatus(LicenseStatus currentStatus);

        LicenseStatus CreateAcknowledgedNotificationStatus(LicenseStatus currentStatus);

        LicenseStatus CreateInvalidActivationIdState(ActivationIdValidationResult validationResult, LicenseModel licenseModel);
    }
}
