/*
 * Picks the request-options strategy whose CanHandle accepts the command, parsed id and license
 * model, then hands it the work of building the capability request. Among the strategies in this
 * document, CanHandle splits commands by type, by the concurrent license model flag and by whether
 * the key carried a server instance id.
 */
using Meldemex.Core.Helpers;
using System;

namespace Meldemex.Core.Licensing.Contracts {
    public class CapabilityRequestOptionsFactory : ICapabilityRequestOptionsFactory {
        private readonly IStrategyChooser<ILicensingCapabilityRequestOptionsFactoryStrategy> strategyChooser;

        public CapabilityRequestOptionsFactory(IStrategyChooser<ILicensingCapabilityRequestOptionsFactoryStrategy> strategyChooser) {
            this.strategyChooser = strategyChooser;
        }

        public IAiCapabilityRequestOptions Create(ILicenseCommand licenseCommand, LicenseStatusData savedState, ParsedActivationId parsedActivationId, LicenseModel licenseModel) {
            if (licenseCommand == null) {
                throw new ArgumentNullException(nameof(licenseCommand));
            }
            // HasChoice checks the same predicate first, so an unhandled command fails with a
            // LicenseException that names the command type.
            if (!this.strategyChooser.HasChoice(x => x.CanHandle(licenseCommand,parsedActivationId,licenseModel))) {
                throw new LicenseException($"Unable to locate a strategy that can handle the command {licenseCommand.GetType().Name}");
            } else {
                return this.strategyChooser.Choose(x => x.CanHandle(licenseCommand, parsedActivationId, licenseModel)).Create(licenseCommand, savedState, parsedActivationId,licenseModel);
            }
        }
    }
}
