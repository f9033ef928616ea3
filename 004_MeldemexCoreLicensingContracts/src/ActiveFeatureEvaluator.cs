/*
 * Decides whether a licensed feature is active at a given moment from its start date, perpetual
 * flag and expiration; a start date in the future always makes it inactive.
 */
using System;

namespace Meldemex.Core.Licensing.Contracts {
    public class ActiveFeatureEvaluator : IActiveFeatureEvaluator {
        public bool IsActiveFeature(LicensedApplicationFeature licensedApplicationFeature, DateTime now) {
            if (licensedApplicationFeature.StartDate.HasValue) {
                // Does the start date apply?
                if(licensedApplicationFeature.StartDate.Value > now) {
                    return false;
                }
                // Is it perpetual?
                if (licensedApplicationFeature.IsPerpetual) {
                    return true;
                }
                // Neither? Does the expiration apply?
                if (licensedApplicationFeature.Expiration.HasValue && licensedApplicationFeature.Expiration.Value <= now) {
                    return false;
                }
            } else {
                if (licensedApplicationFeature.IsPerpetual) {
                    return true;
                }
                // Without a start date, a non-perpetual feature needs an expiration to be active,
                // and one expiring exactly at now still passes, since only a strictly earlier
                // expiration fails.
                if (!licensedApplicationFeature.Expiration.HasValue) {
                    return false;
                }
                if (licensedApplicationFeature.Expiration.Value < now) {
                    return false;
                }
            }
            return true;
        }

    }
}
