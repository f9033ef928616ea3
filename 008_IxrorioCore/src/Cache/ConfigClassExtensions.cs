using Meldemex.Core.Container;
using Ixrorio.Core.Data;

namespace Ixrorio.Core.Cache
{
    /// <summary>
    /// Container extensions that make a service resolve through the per-client meta context cache.
    /// </summary>
    public static class ConfigClassExtensions
    {
        /// <summary>
        /// Configures a singleton instance per client to be cached instead of the default service cache.
        /// (This instance implements the service interface, in case we only want one component implementation to be cachedPerClient)
        /// </summary>
        /// <typeparam name="TPlugin">We need to hook into the general container, so it can be injected anywhere where general plugin is requested</typeparam>
        /// <typeparam name="TType">Specific plugin to be resolved and cached</typeparam>
        /// <param name="c">Container used during configuration</param>
        public static void Set<TPlugin, TType>(this IConfigContainer c, CacheKey cacheKey)
            where TType : TPlugin
        {
            // The factory runs only when the cache key has no entry yet; later resolutions of
            // TPlugin return the same cached TType instance.
            c.Set<TPlugin>(x =>
                x.Get<IMetaContextProvider>().GetOrAdd<TPlugin>(cacheKey,
                    cc => (TPlugin)cc.Get<INewObjectFactory<TType>>().Create(null)));
        }
    }
}
