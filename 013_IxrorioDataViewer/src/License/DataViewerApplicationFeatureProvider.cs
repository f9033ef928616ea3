/*
 * Declares three application features: read, edit and TSANDM. Each is registered under a key made
 * by putting SVA_ before its short name, so READ is paired with the key SVA_READ.
 */
using Meldemex.Core.Licensing.Contracts;

namespace Ixrorio.DataViewer.License
{
    public class DataViewerApplicationFeatureProvider : ApplicationFeatureProviderBase
    {
        const string prefixToken = "SVA_";
        const string SvaReadFeature = "READ";
        const string SvaEditFeature = "EDIT";
        const string SvaApplicationTsAndMFeature = "TSANDM";

        protected override ApplicationFeature[] BuildApplicationFeatures()
        {
            // The array keeps the order read, edit, TSANDM.
            return new[]
            {
                new ApplicationFeature(prefixToken + SvaReadFeature, SvaReadFeature),
                new ApplicationFeature(prefixToken + SvaEditFeature, SvaEditFeature),
                new ApplicationFeature(prefixToken + SvaApplicationTsAndMFeature, SvaApplicationTsAndMFeature)
            };
        }
    }
}
