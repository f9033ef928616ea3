/*
 * Builds a concurrent-license request for an activation whose key carried a server instance id,
 * for a validation under a concurrent license model, and for every heartbeat. Instead of a rights
 * id, it asks for each feature from the application feature provider at count 1 and the current
 * application version. An ActivationId feature selector ties the request to the key.
 */
namespace Meldemex.Core.Licensing.Contracts {
    public class ValidateConcurrentLicenseLicensingCapabilityRequestOptionsFactoryStrategy : ILicensingCapabilityRequestOptionsFactoryStrategy {
        private readonly IApplicationFeatureProvider featureProvider;
        private readonly ILicensingAssemblyInformationProvider assemblyInformationProvider;

        public ValidateConcurrentLicenseLicensingCapabilityRequestOptionsFactoryStrategy(IApplicationFeatureProvider featureProvider,ILicensingAssemblyInformationProvider assemblyInformationProvider) {
            this.featureProvider = featureProvider;
            this.assemblyInformationProvider = assemblyInformationProvider;
        }
        public bool CanHandle(ILicenseCommand command, ParsedActivationId parsedActivationId, LicenseModel licenseModel) {
            // For activation and validation these conditions are the exact opposite of those in
            // ValidateLicenseLicensingCapabilityRequestOptionsFactoryStrategy, so each such
            // command matches exactly one of the two.
            if (command is ActivateLicenseCommand) {
                // Only do a concurrent license if there is a server instance id attached to the license.
                return parsedActivationId.ServerInstanceInjectionDetected;
            } else if (command is ValidateLicenseCommand) {
                // Handle a license validation with a concurrent license model.
                return licenseModel.ConcurrentLicenseModel;
            } else if (command is ConcurrentLicenseHeartbeatLicenseCommand) {
                // Always handle heart beats if present.
                return true;
            }
            return false;

        }

        public IAiCapabilityRequestOptions Create(ILicenseCommand command, LicenseStatusData savedState, ParsedActivationId parsedActivationId, LicenseModel licenseModel) {
            // IgnoreServerUnavailable is true only for heartbeats, and activation and validation
            // requests leave it false.
            AiCapabilityRequestOptions requestOptions = new AiCapabilityRequestOptions(parsedActivationId) {
                Operation = AiCapabilityRequestType.Request,
                ForceResponse = true,
                AddExistingFeatures = false,
                IncludeVendorDictionary = true,
                ForceIncludeUuid = savedState.ForceIncludeUuid,
                IgnoreServerUnavailable=(command is ConcurrentLicenseHeartbeatLicenseCommand)
            };
            string version = this.assemblyInformationProvider.GetApplicationVersion();
            foreach (ApplicationFeature feature in featureProvider.GetApplicationFeatures()) {
                requestOptions.AddDesiredFeature(feature.Name, version, 1);
            }
            // The selector key is the literal "ActivationId", and its value is the parsed id, not
            // the raw input the user entered.
            requestOptions.AddFeatureSelector("ActivationId",parsedActivationId.ActivationId);
            return requestOptions;
        }        
    }
}
