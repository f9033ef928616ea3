/*
 * Turns a capability response into a CapabilityResponseStatus by finding a strategy that accepts
 * the command and response and delegating to it. The parsed activation id is passed to the chosen
 * strategy but plays no part in choosing it.
 */
using Meldemex.Core.Helpers;
using System;

namespace Meldemex.Core.Licensing.Contracts {
    public class CapabilityResponseStatusFactory : ICapabilityResponseStatusFactory {
        private readonly IStrategyChooser<ICapabilityResponseStatusFactoryStrategy> strategyChooser;

        public CapabilityResponseStatusFactory(IStrategyChooser<ICapabilityResponseStatusFactoryStrategy> strategyChooser) {
            this.strategyChooser = strategyChooser;
        }

        public CapabilityResponseStatus Create(ILicenseCommand licenseCommand, IAiCapabilityResponse response, ParsedActivationId parsedActivationId) {
            // A null command is rejected at once, and an unmatched command raises a
            // LicenseException naming its type instead of reaching Choose.
            if (licenseCommand == null) {
                throw new ArgumentNullException(nameof(licenseCommand));
            }
            if (!this.strategyChooser.HasChoice(x => x.CanHandle(licenseCommand, response))) {
                throw new LicenseException($"Unable to locate a strategy that can handle the command {licenseCommand.GetType().Name}");
            } else {
                return this.strategyChooser.Choose(x => x.CanHandle(licenseCommand, response)).Create(licenseCommand, response, parsedActivationId);
            }
        }
    }
}
