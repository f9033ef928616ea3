/*
 * Lets a caller check a license with a DataViewerApplicationFeature enum value. The value's
 * ToString name is passed to the string-based IsLicensedForFeature.
 */
using Meldemex.Core.Licensing.Contracts;

namespace Ixrorio.DataViewer.License
{
    public static class DataViewerLicenseStatusEvaluatorExtentions
    {
        public static bool IsLicensedForFeature(this ILicenseStatusEvaluator licenseStatusEvaluator,
            DataViewerApplicationFeature feature)
        {
            string availableFeatureName = feature.ToString();
            return licenseStatusEvaluator.IsLicensedForFeature(availableFeatureName);
        }
    }
}
