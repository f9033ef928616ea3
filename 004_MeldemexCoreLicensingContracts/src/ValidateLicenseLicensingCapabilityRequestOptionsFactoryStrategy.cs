/*
 * Builds a standard validation request for an activation whose key has no server instance id, and
 * for a validation outside the concurrent license model, asking for the parsed activation id as a
 * single rights id.
 */
namespace Meldemex.Core.Licensing.Contracts {
    public class ValidateLicenseLicensingCapabilityRequestOptionsFactoryStrategy : ILicensingCapabilityRequestOptionsFactoryStrategy {
        public bool CanHandle(ILicenseCommand command, ParsedActivationId parsedActivationId, LicenseModel licenseModel) {
            if (command is ActivateLicenseCommand) {
                // Ignore a license activation with a server instance id attached to the key.
                return !parsedActivationId.ServerInstanceInjectionDetected;
            } else if (command is ValidateLicenseCommand) {
                // Ignore a license validation with a concurrent license model.
                return !licenseModel.ConcurrentLicenseModel;
            }
            return false;

        }

        public IAiCapabilityRequestOptions Create(ILicenseCommand command, LicenseStatusData savedState, ParsedActivationId parsedActivationId, LicenseModel licenseModel) {
            AiCapabilityRequestOptions requestOptions = new AiCapabilityRequestOptions(parsedActivationId) {
                Operation = AiCapabilityRequestType.Request
            };
            // The count of 1 here contrasts with the count of 0 that the return strategy sends for
            // the same id.
            requestOptions.AddRightsId(parsedActivationId.ActivationId, 1);
            requestOptions.ForceResponse = true;
            requestOptions.AddExistingFeatures = false;
            requestOptions.IncludeVendorDictionary = true;
            requestOptions.ForceIncludeUuid = savedState.ForceIncludeUuid;
            // Only validations set IgnoreServerUnavailable, and an activation request leaves it
            // false.
            requestOptions.IgnoreServerUnavailable = (command is ValidateLicenseCommand);
            return requestOptions;
        }
    }
}
