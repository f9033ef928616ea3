/*
 * Resolves objects for one scope and memoizes every result, failed try-resolutions included, in a
 * ConcurrentDictionary keyed by ObjectInstanceCacheKey. Each Get, TryGet, GetAll or TryGetAll
 * builds a key and calls the container's ResolveWithScope, TryResolveWithScope or their All forms
 * only on a cache miss. It passes this scope along, so nested resolutions reuse the same cache.
 * Activators call back in through Resolve. The Get overloads that take a config resolve through a
 * fresh child container on every call and overwrite the cached entry. Has calls go straight to the
 * container and are not cached.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using Meldemex.Core.Container.Activators;

namespace Meldemex.Core.Container
{
	public class ResolutionScope : IResolutionScope
	{
		private readonly IResolveWithScopeContainer container;
		/// <summary>
		/// Supplied by the caller and held by reference, so entries added here are visible through
		/// the caller's dictionary.
		/// </summary>
		private readonly ConcurrentDictionary<ObjectInstanceCacheKey, ObjectInstanceCacheItem> objectCache;

		public ResolutionScope(IResolveWithScopeContainer container, ConcurrentDictionary<ObjectInstanceCacheKey, ObjectInstanceCacheItem> objectCache)
		{
			DisplayName = container.DisplayName;
			this.container = container;
			this.objectCache = objectCache;
		}

		public ObjectInstanceCacheItem[] InstancesCreated
		{
			// A snapshot of the cached items, including entries from failed TryGet calls whose
			// TryGetStatus is false.
			get { return objectCache.Values.ToArray(); }
		}

		public string DisplayName { get; }

		/// <summary>
		/// ONLY used by IActivators when they want to resolve the scope container to their corresponding targets.
		/// ALL other scope operations should have their logic here so we can guarantee equitable behavior
		/// between the Container and an established ResolutionScope.
		/// </summary>
		public object Resolve(RegistryKey requestKey, IActivator activator)
		{
			return ResolveInternal(activator, requestKey);
		}

		[DebuggerStepThrough]
		private object ResolveInternal(IActivator activator, RegistryKey requestKey)
		{
			try
			{
				// The activator is part of this key, but ObjectInstanceCacheKey compares
				// activators only when both keys carry one. An entry stored by Get for the same
				// key and generic arguments therefore satisfies this lookup, and Activate is
				// skipped.
				var objectCacheKey = new ObjectInstanceCacheKey(requestKey, requestKey.PluginType.GetGenericArguments(), activator: activator);
				// GetOrAdd can run the factory more than once when calls for one key overlap, but
				// only one item is stored and returned to every caller.
				var objectCacheItem = objectCache.GetOrAdd(
					objectCacheKey,
					k => activator.Activate(k.Key, this));
				// The cached item carries its own key, which need not be the lookup key. A plugin
				// type that differs from the request throws, and the catch below wraps that
				// exception.
				if (objectCacheItem.Key.Key.PluginType != requestKey.PluginType)
				{
					throw new AiException("Key collision detected. Requested {0}; Actual", requestKey);
				}
				return objectCacheItem.Instance;
			}
			catch (System.Exception ex)
			{
				// Every failure, the collision check included, is rethrown wrapped with the
				// activator and the request key.
				throw new AiException(ex, "Error trying to resolve '{0}' for plugin type '{1}'.", activator, requestKey);
			}
		}

		public bool Has(System.Type pluginType)
		{
			return container.Has(pluginType);
		}

		public bool Has<T>()
		{
			return container.Has<T>();
		}

		public bool Has(RegistryKey key)
		{
			return container.Has(key);
		}

		public object Get(RegistryKey key)
		{
			// This key has no activator and a false get-all flag, so it is shared with TryGet for
			// the same key, and whichever call resolves it first fixes the cached entry.
			var cacheKey = new ObjectInstanceCacheKey(key, key.PluginType.GetGenericArguments());
			return objectCache.GetOrAdd(
				cacheKey,
				k =>
				{
					var instance = container.ResolveWithScope(this, k.Key);
					return new ObjectInstanceCacheItem(k, instance, tryGetStatus: true);
				}
			).Instance;
		}

		public T Get<T>()
		{
			// The name is null, so this call and Get(typeof(T)) share one cache entry.
			var registryKey = new RegistryKey(null, typeof(T));
			var cacheKey = new ObjectInstanceCacheKey(registryKey, registryKey.PluginType.GetGenericArguments());
			return (T)objectCache.GetOrAdd(
				cacheKey,
				k =>
				{
					var instance = container.ResolveWithScope(this, k.Key);
					return new ObjectInstanceCacheItem(k, instance, tryGetStatus: true);
				}
			).Instance;
		}

		public bool TryGet<T>(out T instance)
		{
			var registryKey = new RegistryKey(null, typeof(T));
			var cacheKey = new ObjectInstanceCacheKey(registryKey, registryKey.PluginType.GetGenericArguments());
			// A failed try is cached too. Later TryGet calls for this key return false without
			// asking the container again, and a later Get returns the cached Instance instead of
			// resolving.
			var cacheItem = objectCache.GetOrAdd(
				cacheKey,
				k =>
				{
					object value;
					var status = container.TryResolveWithScope(this, k.Key, out value);
					return new ObjectInstanceCacheItem(k, value, tryGetStatus: status);
				});

			instance = (T)cacheItem.Instance;
			return cacheItem.TryGetStatus;
		}

		public bool TryGet(RegistryKey key, out object instance)
		{
			var cacheKey = new ObjectInstanceCacheKey(key, key.PluginType.GetGenericArguments());
			var cacheItem = objectCache.GetOrAdd(
				cacheKey,
				k =>
				{
					object value;
					var status = container.TryResolveWithScope(this, k.Key, out value);
					return new ObjectInstanceCacheItem(k, value, tryGetStatus: status);
				}
			);

			// Unlike the type-based TryGet overloads, this one hands back null on failure rather
			// than whatever the container wrote to the out value.
			instance = cacheItem.TryGetStatus ? cacheItem.Instance : null;
			return cacheItem.TryGetStatus;
		}

		public object Get(System.Type openGenericType, System.Type[] genericTypeArguments)
		{
			// MakeGenericType throws when the argument count or the constraints do not fit the
			// open type.
			var pluginType = openGenericType.MakeGenericType(genericTypeArguments);
			var registryKey = new RegistryKey(null, pluginType);
			var cacheKey = new ObjectInstanceCacheKey(registryKey, registryKey.PluginType.GetGenericArguments());
			return objectCache.GetOrAdd(
				cacheKey,
				k =>
				{
					var instance = container.ResolveWithScope(this, k.Key);
					return new ObjectInstanceCacheItem(k, instance, tryGetStatus: true);
				}
			).Instance;
		}

		public T Get<T>(System.Action<IConfigExpression> config)
		{
			var registryKey = new RegistryKey(null, typeof(T));
			// Resolves through a new child container built from config on every call, skipping the
			// cache lookup. The result then replaces any cached entry for the key, so later Get<T>
			// calls without a config return this instance.
			var resolution = ((IResolveWithScopeContainer)((IContainer)container).CreateChildContainer(config)).ResolveWithScope(this, registryKey);
			var cacheKey = new ObjectInstanceCacheKey(registryKey, registryKey.PluginType.GetGenericArguments());
			var cacheItem = new ObjectInstanceCacheItem(cacheKey, resolution, tryGetStatus: true);
			cacheItem = objectCache.AddOrUpdate(
				cacheKey,
				cacheItem,
				(k, old) => cacheItem
			);

			return (T)cacheItem.Instance;
		}

		public object Get(RegistryKey key, System.Action<IConfigExpression> config)
		{
			var resolution = ((IResolveWithScopeContainer)((IContainer)container).CreateChildContainer(config)).ResolveWithScope(this, key);
			var cacheKey = new ObjectInstanceCacheKey(key, key.PluginType.GetGenericArguments());
			var cacheItem = new ObjectInstanceCacheItem(cacheKey, resolution, tryGetStatus: true);
			// Same overwrite as Get<T>(config); the fresh resolution is returned directly rather
			// than read back from the cache.
			objectCache.AddOrUpdate(
				cacheKey,
				cacheItem,
				(k, old) =>cacheItem);
			return resolution;
		}

		public object Get(System.Type pluginType)
		{
			var registryKey = new RegistryKey(null, pluginType);
			var cacheKey = new ObjectInstanceCacheKey(registryKey, registryKey.PluginType.GetGenericArguments());
			return objectCache.GetOrAdd(
				cacheKey,
				k =>
				{
					var instance = container.ResolveWithScope(this, k.Key);
					return new ObjectInstanceCacheItem(k, instance, tryGetStatus: true);
				}).Instance;
		}

		public bool TryGet(System.Type pluginType, out object instance)
		{
			var registryKey = new RegistryKey(null, pluginType);
			var cacheKey = new ObjectInstanceCacheKey(registryKey, registryKey.PluginType.GetGenericArguments());
			var cacheItem = objectCache.GetOrAdd(
				cacheKey,
				k =>
				{
					object value;
					var status = container.TryResolveWithScope(this, k.Key, out value);
					return new ObjectInstanceCacheItem(k, value, tryGetStatus: status);
				}
			);
			instance = cacheItem.Instance;
			return cacheItem.TryGetStatus;
		}

		public bool TryGet(System.Type openGenericType, System.Type[] genericTypeArguments, out object instance)
		{
			var pluginType = openGenericType.MakeGenericType(genericTypeArguments);
			var registryKey = new RegistryKey(null, pluginType);
			var cacheKey = new ObjectInstanceCacheKey(registryKey, registryKey.PluginType.GetGenericArguments());
			var cacheItem = objectCache.GetOrAdd(
				cacheKey,
				k =>
				{
					object value;
					var status = container.TryResolveWithScope(this, k.Key, out value);
					return new ObjectInstanceCacheItem(k, value, tryGetStatus: status);
				}
			);
			instance = cacheItem.Instance;
			return cacheItem.TryGetStatus;
		}

		public T[] GetAll<T>()
		{
			var registryKey = new RegistryKey(null, typeof(T));
			// A true get-all flag keeps this entry apart from single-instance entries for the same
			// type, but GetAll and TryGetAll share it.
			var cacheKey = new ObjectInstanceCacheKey(registryKey, registryKey.PluginType.GetGenericArguments(), true);
			var results = objectCache.GetOrAdd(
				cacheKey,
				k =>
				{
					var instances = ((IResolveWithScopeContainer)container).ResolveAllWithScope(this, k.Key);
					return new ObjectInstanceCacheItem(k, instances, tryGetStatus: true);
				}
			);

			// Entries made here always have TryGetStatus true, so false can come only from an
			// entry that TryGetAll cached first, and that case returns an empty array.
			if (!results.TryGetStatus)
				return new T[] { };
			var arrayInstance = results.Instance as object[];
			// A result that is not an object[] is cast and wrapped in a one-element array.
			if (arrayInstance == null)
				return new[] { (T)results.Instance };

			return arrayInstance.Cast<T>().ToArray();
		}

		public object[] GetAll(RegistryKey key)
		{
			var cacheKey = new ObjectInstanceCacheKey(key, key.PluginType.GetGenericArguments(), true);
			var results = objectCache.GetOrAdd(
				cacheKey,
				k =>
				{
					var instances = ((IResolveWithScopeContainer)container).ResolveAllWithScope(this, k.Key);
					return new ObjectInstanceCacheItem(k, instances, tryGetStatus: true);
				}
			);

			if (!results.TryGetStatus)
				return new object[] { };
			var arrayInstance = results.Instance as object[];

			return arrayInstance ?? new[] { results.Instance };
		}

		public object[] GetAll(System.Type pluginType)
		{
			var registryKey = new RegistryKey(null, pluginType);
			var cacheKey = new ObjectInstanceCacheKey(registryKey, registryKey.PluginType.GetGenericArguments(), true);
			var results = objectCache.GetOrAdd(
				cacheKey,
				k =>
				{
					var instances = ((IResolveWithScopeContainer)container).ResolveAllWithScope(this, k.Key);
					return new ObjectInstanceCacheItem(k, instances, tryGetStatus: true);
				}
			);

			if (!results.TryGetStatus)
				return new object[] { };
			var arrayInstance = results.Instance as object[];

			return arrayInstance ?? new[] { results.Instance };
		}

		public bool TryGetAll<T>(out T[] instances)
		{
			var registryKey = new RegistryKey(null, typeof(T));
			var cacheKey = new ObjectInstanceCacheKey(registryKey, registryKey.PluginType.GetGenericArguments(), true);
			var results = objectCache.GetOrAdd(
				cacheKey,
				k =>
				{
					object[] value;
					var status = container.TryResolveAllWithScope(this, k.Key, out value);
					return new ObjectInstanceCacheItem(k, value, tryGetStatus: status);
				}
			);

			if (!results.TryGetStatus)
			{
				// On a cached failure the out array is null, not empty, unlike GetAll, which
				// returns an empty array.
				instances = null;
				return false;
			}
			var arrayInstance = results.Instance as object[];

			instances = arrayInstance != null ? arrayInstance.Cast<T>().ToArray() : new[] { (T)results.Instance };
			return results.TryGetStatus;
		}

		public bool TryGetAll(RegistryKey key, out object[] instances)
		{
			var cacheKey = new ObjectInstanceCacheKey(key, key.PluginType.GetGenericArguments(), getAllRequest: true);
			var results = objectCache.GetOrAdd(
				cacheKey,
				k =>
				{
					object[] value;
					var status = container.TryResolveAllWithScope(this, k.Key, out value);
					return new ObjectInstanceCacheItem(k, value, tryGetStatus: status);
				}
			);

			if (!results.TryGetStatus)
			{
				instances = null;
				return false;
			}
			var arrayInstance = results.Instance as object[];

			instances = arrayInstance ?? new[] { results.Instance };
			return results.TryGetStatus;
		}

		public bool TryGetAll(System.Type pluginType, out object[] instances)
		{
			var registryKey = new RegistryKey(null, pluginType);
			var cacheKey = new ObjectInstanceCacheKey(registryKey, registryKey.PluginType.GetGenericArguments(), getAllRequest: true);
			var results = objectCache.GetOrAdd(
				cacheKey,
				k =>
				{
					object[] value;
					var status = container.TryResolveAllWithScope(this, k.Key, out value);
					return new ObjectInstanceCacheItem(k, value, tryGetStatus: status);
				}
			);

			if (!results.TryGetStatus)
			{
				instances = null;
				return false;
			}

			var arrayInstance = results.Instance as object[];

			instances = arrayInstance ?? new[] { results.Instance };
			return results.TryGetStatus;
		}
	}
}
