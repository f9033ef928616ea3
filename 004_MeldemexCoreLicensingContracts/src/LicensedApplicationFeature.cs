/*
 * Extends an application feature with the license terms granted for it: counts, issue, start and
 * expiration dates, and perpetual and known flags. ActiveFeatureEvaluator reads StartDate,
 * Expiration and IsPerpetual to decide whether the feature is active at a given time.
 */
using System;

namespace Meldemex.Core.Licensing.Contracts {
    public class LicensedApplicationFeature : ApplicationFeature {
        public LicensedApplicationFeature() {
        }
        public LicensedApplicationFeature(string featureName, string code, int acquiredCount, int availableCount, bool isCounted, DateTime? issueDate, DateTime? expiration, DateTime? startDate, bool isPerpetual, bool isKnown) : base(featureName, code) {
            AcquiredCount = acquiredCount;
            AvailableCount = availableCount;
            IsCounted = isCounted;
            IssueDate = issueDate;
            Expiration = expiration;
            StartDate = startDate;
            IsPerpetual = isPerpetual;
            IsKnown = isKnown;
        }

        /// <summary>
        /// A known, non-perpetual feature.
        /// </summary>
        public LicensedApplicationFeature(string featureName, string code, int acquiredCount, int availableCount, bool isCounted, DateTime? issueDate, DateTime? expiration, DateTime? startDate)
            : this(featureName, code, acquiredCount, availableCount, isCounted, issueDate, expiration, startDate, false, true) {
        }

        public int AcquiredCount { get; set; }

        public int AvailableCount { get; set; }

        public bool IsCounted { get; set; }

        public DateTime? IssueDate { get; set; }

        /// <summary>
        /// A null expiration makes a non-perpetual feature inactive when StartDate is also null,
        /// but active once StartDate is set and has been reached.
        /// </summary>
        public DateTime? Expiration { get; set; }

        public DateTime? StartDate { get; set; }

        public bool IsPerpetual { get; set; }

        public bool IsKnown { get; set; }
    }
}
