/*
 * Defines the named cache keys as a fixed enumeration in which each entry lists the keys it
 * depends on, and walks that graph in both directions. Both walks start from the key itself and
 * add keys through a shared set, so each key is visited once even when several paths reach it. The
 * result is sorted by numeric Value.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Enumeration;

namespace Ixrorio.Core.Data
{
    public class CacheKey : Enumeration<CacheKey>
    {
        /// <summary>
        /// With no dependencies the params array is empty, not null, so the walks can iterate
        /// DependsOn directly.
        /// </summary>
        private CacheKey(int value, string key, params CacheKey[] dependsOn) : base(value, key)
        {
            DependsOn = dependsOn;
        }

        public string Key => DisplayName;

        public IEnumerable<CacheKey> DependsOn { get; private set; }

        public IEnumerable<CacheKey> GetKeysThatDependsOnMe()
        {
            var collect = new HashSet<CacheKey> { this };
            GetKeysThatDependsOnMeRecursive(this, collect);
            // Example: MetaProperties yields 2, 3, 4, 5, 8, 9, 13, 14, 15, 19, 20, 21, which is
            // itself plus every key that reaches it directly or through others.
            return collect.OrderBy(key => key.Value);
        }

        private static void GetKeysThatDependsOnMeRecursive(CacheKey key, ISet<CacheKey> collect)
        {
            // Scans every defined key through the base GetAll for those that list key among their
            // dependencies; when collect.Add returns false, that key is not visited again.
            var dependedBy = new HashSet<CacheKey>(GetAll(x => x.DependsOn.Contains(key)));
            foreach (var cacheKey in dependedBy)
                if (collect.Add(cacheKey)) GetKeysThatDependsOnMeRecursive(cacheKey, collect);
        }

        public IEnumerable<CacheKey> GetKeysIDependOn()
        {
            var collect = new HashSet<CacheKey> { this };
            GetKeysIDependOnRecursive(this, collect);
            // Example: SystemOptions yields 1, 2, 4, 5, 7, 8, 9, 10. The order follows Value, not
            // dependency order, so UserProfileId (10) comes last although it depends on nothing.
            return collect.OrderBy(key => key.Value);
        }

        private void GetKeysIDependOnRecursive(CacheKey cacheKey, ISet<CacheKey> collect)
        {
            foreach (var dependsOnKey in cacheKey.DependsOn)
                if (collect.Add(dependsOnKey)) GetKeysIDependOnRecursive(dependsOnKey, collect);
        }

        // base; no dependencies
        public static CacheKey UserProfileId = new CacheKey(10, "userProfile");

        // ---------------------------------------
        // meta properties only
        public static CacheKey MetaModule = new CacheKey(1, "metaModule", UserProfileId);
        /// <summary>
        /// Static fields initialize in textual order, so a key may only depend on keys declared
        /// above it; a key declared later would be null inside DependsOn.
        /// </summary>
        public static CacheKey MetaProperties = new CacheKey(2, "metaProperties", MetaModule);
        public static CacheKey MetaScheduling = new CacheKey(3, "metaScheduling", MetaProperties);
        public static CacheKey MetaFacilities = new CacheKey(4, "metaFacilities", MetaProperties);
        // user related base
        public static CacheKey Hierarchy = new CacheKey(5, "hierarchy", MetaProperties, UserProfileId);
        public static CacheKey FacilitySurvey = new CacheKey(7, "facilitySurvey", UserProfileId);
        // combine the above
        public static CacheKey OutputClass = new CacheKey(8, "outputClass", MetaFacilities, Hierarchy, FacilitySurvey);
        public static CacheKey SystemOptions = new CacheKey(9, "systemOptions", OutputClass);

        // doesn't depend on anything
        public static CacheKey MetaAttributes = new CacheKey(12, "metaAttributes");

        public static CacheKey MetaCaptions = new CacheKey(13, "metaCaptions", MetaProperties, SystemOptions);
        public static CacheKey FacilityThemes = new CacheKey(14, "facilityThemes", MetaFacilities, MetaProperties);

        public static CacheKey OutputSpecificationPreferences = new CacheKey(15, "outputSpecificationPreferences", MetaModule,
            MetaFacilities,
            MetaProperties, OutputClass);

        // based on OutputClass
        public static CacheKey LayoutThemes = new CacheKey(19, "layoutThemes", OutputClass);

        public static CacheKey Fso = new CacheKey(20, "fso", OutputClass);

        public static CacheKey MetaSchedulingDefinitions = new CacheKey(21, "metaSchedulingDefinitions", MetaScheduling);

        public static CacheKey SyncDatabaseState = new CacheKey(22, "syncDatabaseState", UserProfileId);

        public static CacheKey SecurityRoles = new CacheKey(23, "securityRoles");
    }
}
