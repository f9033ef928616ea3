/*
 * Builds a concurrent-license release request for ReleaseConcurrentLicenseCommand, and for
 * ReturnLicenseCommand under a concurrent license model. The request names each feature in the
 * saved license state at the current application version with a count of 0, and carries no rights
 * id.
 */
namespace Meldemex.Core.Licensing.Contracts {
    public class ReleaseConcurrentLicenseLicensingCapabilityRequestOptionsFactoryStrategy : ILicensingCapabilityRequestOptionsFactoryStrategy {
        private readonly ILicensingAssemblyInformationProvider assemblyInformationProvider;

        public ReleaseConcurrentLicenseLicensingCapabilityRequestOptionsFactoryStrategy(ILicensingAssemblyInformationProvider assemblyInformationProvider) {
            this.assemblyInformationProvider = assemblyInformationProvider;
        }
        public bool CanHandle(ILicenseCommand command, ParsedActivationId parsedActivationId, LicenseModel licenseModel) {
            // licenseModel is read only for ReturnLicenseCommand, so other commands are decided
            // without touching it.
            if(command is ReleaseConcurrentLicenseCommand) {
                return true;
            } else if (command is ReturnLicenseCommand) {
                // Handle a license return with a concurrent license model.
                return licenseModel.ConcurrentLicenseModel;
            }
            return false;
        }

        public IAiCapabilityRequestOptions Create(ILicenseCommand command, LicenseStatusData savedState, ParsedActivationId parsedActivationId, LicenseModel licenseModel) {
            AiCapabilityRequestOptions requestOptions = new AiCapabilityRequestOptions(parsedActivationId) {
                Operation = AiCapabilityRequestType.Request,
                ForceResponse = true,
                AddExistingFeatures = false,
                IncludeVendorDictionary = true,
                ForceIncludeUuid = savedState.ForceIncludeUuid
            };
            string version = this.assemblyInformationProvider.GetApplicationVersion();
            // Features come from savedState, not from a feature provider, so an empty saved state
            // produces a request with no desired features.
            foreach (LicensedApplicationFeature feature in savedState.Features) {
                requestOptions.AddDesiredFeature(feature.Name, version, 0);
            }
            return requestOptions;
        }
    }
}
