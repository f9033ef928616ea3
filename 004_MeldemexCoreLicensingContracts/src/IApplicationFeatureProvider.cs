/*
 * Lookup over the application's known features by feature object, name or code. The Try methods
 * report a miss through their bool result, with the match as an out value.
 */
namespace Meldemex.Core.Licensing.Contracts
{
    public interface IApplicationFeatureProvider
    {
        ApplicationFeature[] GetApplicationFeatures();

        bool IsKnownFeature(ApplicationFeature feature);

        bool IsKnownFeature(string featureName);

        bool IsKnownFeatureCode(string featureCode);

        bool TryGetFeatureByName(string featureName, out ApplicationFeature match);

        bool TryGetFeatureByCode(string featureCode, out ApplicationFeature match);
    }
}
