/*
 * Orders licensed features by start date and then by expiration, except that two perpetual
 * features are compared by start date alone.
 */
using System.Collections.Generic;

namespace Meldemex.Core.Licensing.Contracts
{
    public class FeatureActivationDateRangeComparer : IFeatureActivationDateRangeComparer, IComparer<LicensedApplicationFeature>
    {
        public int Compare(LicensedApplicationFeature x, LicensedApplicationFeature y)
        {
            // A feature counts as perpetual when it is flagged so or has no expiration. Missing
            // dates compare as DateTime.MinValue through GetValueOrDefault.
            var xPerpetual = x.IsPerpetual || !x.Expiration.HasValue;
            var yPerpetual = y.IsPerpetual || !y.Expiration.HasValue;

            if (xPerpetual && yPerpetual)
            {
                return x.StartDate.GetValueOrDefault().CompareTo(y.StartDate.GetValueOrDefault());
            }

            var checkResult = x.StartDate.GetValueOrDefault().CompareTo(y.StartDate.GetValueOrDefault());
            if (checkResult != 0)
            {
                return checkResult;
            }

            // Example: with equal start dates, a feature with no expiration sorts before one that
            // expires, because its missing expiration compares as MinValue.
            checkResult = x.Expiration.GetValueOrDefault().CompareTo(y.Expiration.GetValueOrDefault());
            return checkResult;
        }
    }
}
