/*
 * Handles only GetStatusLicenseCommand, building a Status request that carries the parsed
 * activation id but no rights ids, desired features or selectors, with every option flag left
 * false.
 */
namespace Meldemex.Core.Licensing.Contracts {
    public class GetStatusLicensingCapabilityRequestOptionsFactoryStrategy : ILicensingCapabilityRequestOptionsFactoryStrategy {
        public bool CanHandle(ILicenseCommand command, ParsedActivationId parsedActivationId, LicenseModel licenseModel) {
            return command is GetStatusLicenseCommand;
        }

        public IAiCapabilityRequestOptions Create(ILicenseCommand command, LicenseStatusData savedState, ParsedActivationId parsedActivationId, LicenseModel licenseModel) {
            return new AiCapabilityRequestOptions(parsedActivationId) {
                Operation = AiCapabilityRequestType.Status
            };
        }
    }
}
