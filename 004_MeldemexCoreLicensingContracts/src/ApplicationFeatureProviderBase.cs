/*
 * Lazily builds the feature list a subclass supplies and answers membership and lookup queries
 * against it by key, name or code. The first call that needs the list runs
 * BuildApplicationFeatures and caches the array. Each lookup dictionary is built from that same
 * array the first time its kind of query runs. The public methods only forward to protected
 * virtual Exec methods, so a subclass can replace one lookup while the public surface stays the
 * same.
 */
using System.Collections.Generic;
using System.Linq;

namespace Meldemex.Core.Licensing.Contracts
{
    public abstract class ApplicationFeatureProviderBase : IApplicationFeatureProvider
    {
        /// <summary>
        /// Cached result of BuildApplicationFeatures. It stays null until first needed and is not
        /// reassigned once set.
        /// </summary>
        private ApplicationFeature[] features;
        /// <summary>
        /// This field and the next two are indexes over features. Each stays null until its kind of
        /// lookup is first used.
        /// </summary>
        private IDictionary<string, ApplicationFeature> lookupByKey;
        private IDictionary<string, ApplicationFeature> lookupByName;
        private IDictionary<string, ApplicationFeature> lookupByCode;

        /// <summary>
        /// Called only while features is still null. If it returns null, the later ToArray or
        /// ToDictionary call throws.
        /// </summary>
        protected abstract ApplicationFeature[] BuildApplicationFeatures();

        public ApplicationFeature[] GetApplicationFeatures()
        {
            if (features == null)
            {
                features = BuildApplicationFeatures();
            }
            // ToArray returns a new array, so callers cannot replace entries in the cached one.
            // The feature objects themselves are shared.
            return features.ToArray();
        }

        public bool IsKnownFeature(ApplicationFeature feature)
        {
            return ExecIsKnownFeatureInner(feature);
        }

        public bool IsKnownFeature(string featureName)
        {
            return ExecIsKnownFeature(featureName);
        }

        public bool IsKnownFeatureCode(string featureCode)
        {
            return ExecIsKnownFeatureCode(featureCode);
        }

        public bool TryGetFeatureByName(string featureName, out ApplicationFeature match)
        {
            return ExecTryGetFeatureByName(featureName, out match);
        }

        public bool TryGetFeatureByCode(string featureCode, out ApplicationFeature match)
        {
            return ExecTryGetFeatureByCode(featureCode, out match);
        }

        protected virtual bool ExecIsKnownFeatureInner(ApplicationFeature feature)
        {
            if (lookupByKey == null)
            {
                BuildKeyLookup();
            }
            // ReSharper disable once PossibleNullReferenceException
            ApplicationFeature result;
            
            // Matches by Key only, so a different instance with the same Key counts as known. A
            // null feature throws when Key is read.
            return lookupByKey.TryGetValue(feature.Key, out result);
        }

        protected virtual bool ExecIsKnownFeature(string feature)
        {
            if (lookupByName == null)
            {
                BuildNameLookup();
            }
            // ReSharper disable once PossibleNullReferenceException
            ApplicationFeature result;
            // Uses the dictionary's default string comparer, so names match case-sensitively. A
            // null name makes TryGetValue throw ArgumentNullException.
            return lookupByName.TryGetValue(feature, out result);
        }

        protected virtual bool ExecIsKnownFeatureCode(string featureCode)
        {

            if (lookupByCode == null)
            {
                BuildCodeLookup();
            }

            ApplicationFeature result;
            return lookupByCode.TryGetValue(featureCode, out result);
        }

        protected virtual bool ExecTryGetFeatureByName(string featureName, out ApplicationFeature match)
        {
            if (lookupByName == null)
            {
                BuildNameLookup();
            }

            // On a miss, TryGetValue sets match to the default value and returns false.
            return lookupByName.TryGetValue(featureName, out match);
        }

        protected virtual bool ExecTryGetFeatureByCode(string featureCode, out ApplicationFeature match)
        {
            if (lookupByCode == null)
            {
                BuildCodeLookup();
            }

            return lookupByCode.TryGetValue(featureCode, out match);
        }

        private void BuildKeyLookup()
        {
            if (features == null)
            {
                features = BuildApplicationFeatures();
            }

            // ToDictionary throws ArgumentException if two features share a Key, or on a null Key.
            // The same holds for Name and Code in the two builders below.
            lookupByKey = features.ToDictionary(x => x.Key);
        }

        private void BuildNameLookup()
        {
            if (features == null)
            {
                features = BuildApplicationFeatures();
            }

            lookupByName = features.ToDictionary(x => x.Name);
        }

        private void BuildCodeLookup()
        {
            if (features == null)
            {
                features = BuildApplicationFeatures();
            }

            lookupByCode = features.ToDictionary(x => x.Code);
        }
    }
}
