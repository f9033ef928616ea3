/*
 * Builds a return request for ReturnLicenseCommand when the license model is not concurrent, the
 * counterpart of the concurrent case that the release strategy handles.
 */
namespace Meldemex.Core.Licensing.Contracts {
    public class ReturnLicenseLicensingCapabilityRequestOptionsFactoryStrategy : ILicensingCapabilityRequestOptionsFactoryStrategy {
        public bool CanHandle(ILicenseCommand command, ParsedActivationId parsedActivationId, LicenseModel licenseModel) {
            return (command is ReturnLicenseCommand) && !licenseModel.ConcurrentLicenseModel;
        }

        public IAiCapabilityRequestOptions Create(ILicenseCommand command, LicenseStatusData savedState, ParsedActivationId parsedActivationId, LicenseModel licenseModel) {
            AiCapabilityRequestOptions requestOptions = new AiCapabilityRequestOptions(parsedActivationId) {
                Operation = AiCapabilityRequestType.Request
            };
            // The parsed activation id goes out as a rights id with a count of 0, while the
            // validation strategy sends the same id with a count of 1.
            requestOptions.AddRightsId(parsedActivationId.ActivationId, 0);
            requestOptions.ForceResponse = true;
            requestOptions.AddExistingFeatures = false;
            requestOptions.IncludeVendorDictionary = true;
            requestOptions.ForceIncludeUuid = savedState.ForceIncludeUuid;
            return requestOptions;
        }
    }
}
