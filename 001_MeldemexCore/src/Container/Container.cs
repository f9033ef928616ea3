/*
 * Resolves plugin types to instances from a per-container registry, falling back to parent
 * containers so that a chain of containers forms a hierarchy. The Set*Internal methods build one
 * PluginTypeRegistration per RegistryKey, holding one or more activators. A lookup checks this
 * container's exact key, then the open generic definition of the key, then the parents, and copies
 * non-singleton hits into this container. Every public Get and TryGet goes through TryGetInternal
 * or TryGetAllInternal. These create a fresh ResolutionScope for a top-level call and initialize
 * newly created IAutoInitializable instances once the whole graph is built. Activator interceptors
 * and loaded modules are kept per container under syncRoot.
 */
using Meldemex.Core.Container.Activators;
using Meldemex.Core.Reflection;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Meldemex.Core.Container
{
    public abstract class Container : IResolveWithScopeContainer
    {
        /// <summary>
        /// Shared down the chain: a child built without its own reflector borrows its parent's, and
        /// only the root registers it as the IFastTypeReflector singleton.
        /// </summary>
        private readonly IFastTypeReflector ftReflector;
        private readonly Container parent;
        /// <summary>
        /// Topmost container of the chain; it stays null in the root itself.
        /// </summary>
        private readonly Container root;
        /// <summary>
        /// Guards activatorInterceptors and moduleTypesLoaded; registrations is a
        /// ConcurrentDictionary and is accessed without this lock.
        /// </summary>
        protected readonly object syncRoot = new object();

        /// <summary>
        /// Created lazily by the first Set*Internal call, which the constructor always makes, so it
        /// is non-null once construction finishes. Holds this container's own registrations as well
        /// as copies cached from parents.
        /// </summary>
        private ConcurrentDictionary<RegistryKey, PluginTypeRegistration> registrations;
        private List<IActivatorInterceptor> activatorInterceptors;

        /// <summary>
        /// Module instances keyed by their runtime type, so two instances of one module class count
        /// as one; stays null until the first RegisterModule.
        /// </summary>
        private IDictionary<Type, IContainerModule> moduleTypesLoaded;

        /// <summary>
        /// Constructor
        /// </summary>
        protected Container()
            : this(new FastTypeReflector(), null)
        { }

        /// <summary>
        /// ftReflector may be null only when the parent supplies one; otherwise
        /// ArgumentNullException is thrown.
        /// </summary>
        protected Container(IFastTypeReflector ftReflector, Container parent = null)
        {
            if (ftReflector == null)
            {
                if (parent == null || parent.ftReflector == null)
                {
                    throw new ArgumentNullException(nameof(ftReflector));
                }
            }

            this.ftReflector = ftReflector ?? parent.ftReflector;
            this.parent = parent;

            if (this.parent == null)
            {
                this.SetSingletonInternal(typeof(IFastTypeReflector), this.ftReflector);
            }
            else
            {
                // Root and depth come from the parent. A child of the root gets root = parent and
                // Depth 1; a grandchild copies the same root and gets Depth 2; the root itself
                // keeps Depth 0.
                this.root = (parent.root ?? parent);
                this.Depth = (this.parent.Depth + 1);
            }

            // Each container gets a new GUID string, so names differ even between siblings.
            this.DisplayName = Guid.NewGuid().ToString();

            // These local entries are found before any parent walk, so resolving IContainer or
            // IScope returns the container asked, never an ancestor.
            this.SetSingletonInternal(typeof(IContainer), this);
            this.SetSingletonInternal(typeof(IScope), this);
        }

        public abstract IContainer CreateChildContainer();

        public abstract IContainer CreateChildContainer(Action<IConfigExpression> config);

        public abstract IConfigContainer CreateConfigurableChildContainer();

        public abstract IConfigContainer CreateConfigurableChildContainer(Action<IConfigExpression> config);

        public abstract IImmutableContainer CreateImmutableChildContainer();

        public abstract IImmutableContainer CreateImmutableChildContainer(Action<IConfigExpression> config);

        public abstract IFreezableConfigContainer CreateFreezableChildContainer();

        public abstract IFreezableConfigContainer CreateFreezableChildContainer(Action<IConfigExpression> config);

        public abstract IImmutableContainer FreezeInstance();

        /// <summary>
        /// Returns a copy, so callers cannot change the live registry; it includes parent
        /// registrations this container has already cached.
        /// </summary>
        public IDictionary<RegistryKey, PluginTypeRegistration> GetRegistrations()
        {
            return this.registrations.ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Returns an empty array rather than null when no module has been registered.
        /// </summary>
        public IContainerModule[] GetModulesLoaded()
        {
            lock (this.syncRoot)
            {
                if (this.moduleTypesLoaded == null)
                {
                    return new IContainerModule[0];
                }

                return this.moduleTypesLoaded.Values.ToArray();
            }
        }

        public int Depth { get; }

        public string DisplayName { get; }

        public IFastTypeReflector FastTypeReflector => this.ftReflector;

        /// <summary>
        /// Has can add entries: a registration found in a parent is cached into this container as a
        /// side effect, just as it would be by a Get.
        /// </summary>
        public bool Has(RegistryKey key)
        {
            PluginTypeRegistration registration;
            return this.TryGetRegistration(key, out registration);
        }

        public bool Has(Type pluginType)
        {
            PluginTypeRegistration registration;
            return this.TryGetRegistration(new RegistryKey(null, pluginType), out registration);
        }

        public bool Has<T>()
        {
            PluginTypeRegistration registration;
            return this.TryGetRegistration(new RegistryKey(null, typeof(T)), out registration);
        }

        public object Get(Type pluginType)
        {
            var key = new RegistryKey(null, pluginType);

            return this.GetInternal(key);
        }

        public T Get<T>()
        {
            var key = new RegistryKey(null, typeof(T));

            return (T)this.GetInternal(key);
        }

        public object Get(RegistryKey key)
        {
            return this.GetInternal(key);
        }

        /// <summary>
        /// Each call builds and configures a new child container and resolves from it, so
        /// registrations made by config apply only to that resolution.
        /// </summary>
        public object Get(RegistryKey key, Action<IConfigExpression> config)
        {
            return ((IScope)this.CreateChildContainer(config)).Get(key);
        }

        public T Get<T>(Action<IConfigExpression> config)
        {
            return ((IExpressionScope)this.CreateChildContainer(config)).Get<T>();
        }

        public bool TryGet(Type pluginType, out object instance)
        {
            var key = new RegistryKey(null, pluginType);

            return this.TryGetInternal(key, null, null, out instance);
        }

        public bool TryGet<T>(out T instance)
        {
            var key = new RegistryKey(null, typeof(T));

            var success = this.TryGetInternal(key, null, null, out var o);

            // On failure the out value is default(T) instead of a cast of null, which would throw
            // for value types.
            instance = success ? (T)o : default(T);

            return success;
        }

        public bool TryGet(RegistryKey key, out object instance)
        {
            return this.TryGetInternal(key, null, null, out instance);
        }

        /// <summary>
        /// Closes the open type with the given arguments (MakeGenericType throws if their count or
        /// constraints don't fit). The closed type can then match an open-generic registration
        /// during lookup.
        /// </summary>
        public object Get(Type openGenericType, Type[] genericTypeArguments)
        {
            var closedGenericType = openGenericType.MakeGenericType(genericTypeArguments);

            var key = new RegistryKey(null, closedGenericType);

            return this.GetInternal(key);
        }

        public bool TryGet(Type openGenericType, Type[] genericTypeArguments, out object instance)
        {
            var closedGenericType = openGenericType.MakeGenericType(genericTypeArguments);

            var key = new RegistryKey(null, closedGenericType);

            return this.TryGetInternal(key, null, null, out instance);
        }

        public object[] GetAll(RegistryKey key)
        {
            return this.GetAllInternal(key).ToArray();
        }

        public T[] GetAll<T>()
        {
            var key = new RegistryKey(null, typeof(T));

            // Cast<T> throws InvalidCastException if any resolved instance is not a T.
            return this.GetAllInternal(key).ToArray().Cast<T>().ToArray();
        }

        public object[] GetAll(Type pluginType)
        {
            var key = new RegistryKey(null, pluginType);

            return this.GetAllInternal(key).ToArray();
        }

        public bool TryGetAll(Type pluginType, out object[] instances)
        {
            var key = new RegistryKey(null, pluginType);

            return this.TryGetAllInternal(key, null, null, out instances);
        }

        public bool TryGetAll(RegistryKey key, out object[] instances)
        {
            return this.TryGetAllInternal(key, null, null, out instances);
        }

        public bool TryGetAll<T>(out T[] instances)
        {
            var key = new RegistryKey(null, typeof(T));

            var success = this.TryGetAllInternal(key, null, null, out var o);

            // On failure instances is an empty array, never null.
            instances = success ? o.Cast<T>().ToArray() : new T[0];

            return success;
        }

        /// <summary>
        /// Passing the caller's scope marks this as a nested call, so no new scope is made and no
        /// auto-initialization runs here; the outermost call does that.
        /// </summary>
        public object ResolveWithScope(IResolutionScope scope, RegistryKey key)
        {
            return this.GetInternal(key, null, scope);
        }

        public object[] ResolveAllWithScope(IResolutionScope scope, RegistryKey key)
        {
            return this.GetAllInternal(key, null, scope);
        }

        public bool TryResolveWithScope(IResolutionScope scope, RegistryKey key, out object value)
        {
            return this.TryGetInternal(key, null, scope, out value);
        }

        public bool TryResolveAllWithScope(IResolutionScope scope, RegistryKey key, out object[] values)
        {
            return this.TryGetAllInternal(key, null, scope, out values);
        }

        protected void SetInternal(Type pluginType, Type type, Lifecycle lifecycle)
        {
            RegistryKey key = new RegistryKey(null, pluginType);

            // Only types implementing IActivatorInterceptable look up an interceptor, searching
            // this container and then its ancestors; other types get null.
            bool typeInterceptable = typeof(IActivatorInterceptable).IsAssignableFrom(type);

            IActivatorInterceptor interceptor = null;
            if (typeInterceptable)
            {
                this.TryGetActivator(type, out interceptor);
            }

            var typeActivator = new TypeActivator(ftReflector, key, type, interceptor);

            if (this.registrations == null)
            {
                this.registrations = new ConcurrentDictionary<RegistryKey, PluginTypeRegistration>();
            }

            // When the key already exists, the new activator is offered to the existing
            // registration and the lifecycle passed now is not applied. For example, after
            // Set<IX,A>() then Set<IX,B>(true) the registration stays Transient.
            if (!this.registrations.TryAdd(key,
                new PluginTypeRegistration(key, lifecycle, this, typeActivator)))
            {
                this.registrations[key].TryAddActivators(typeActivator);
            }
        }

        protected void SetDelegateInternal(Type pluginType, Func<IScope, object> expr, Lifecycle lifecycle)
        {
            RegistryKey key = new RegistryKey(null, pluginType);

            DelegateActivator delegateActivator = new DelegateActivator(key, expr);

            PluginTypeRegistration registration = new PluginTypeRegistration(key, lifecycle, this, delegateActivator);

            if (this.registrations == null)
            {
                this.registrations = new ConcurrentDictionary<RegistryKey, PluginTypeRegistration>();
            }

            // TryAdd keeps any existing entry, so a delegate for a key that is already registered,
            // including one the constructor added, is dropped without error.
            this.registrations.TryAdd(registration.Key, registration);
        }

        protected void SetSingletonInternal(Type pluginType, object singleton)
        {
            RegistryKey key = new RegistryKey(null, pluginType);

            var activator = new InstanceActivator(key, singleton);

            var registration = new PluginTypeRegistration(key, Lifecycle.Singleton, this, activator);

            // Storing the instance up front lets ResolveInstance return it directly without
            // running the activator.
            registration.TrySetSingletonValue(singleton);

            if (this.registrations == null)
            {
                this.registrations = new ConcurrentDictionary<RegistryKey, PluginTypeRegistration>();
            }

            // Same first-wins rule: if the key already exists, this instance is not stored.
            this.registrations.TryAdd(registration.Key, registration);
        }

        /// <summary>
        /// Lookup order is the exact key here, then the open generic definition here, then the
        /// parent chain. Each ancestor repeats the same three steps.
        /// </summary>
        private bool TryGetRegistration(RegistryKey key, out PluginTypeRegistration registration)
        {
            if (this.registrations.TryGetValue(key, out registration))
            {
                return true;
            }

            if (this.TryGetOpenGenericRegisration(key, out registration))
            {
                return true;
            }

            if (this.TryGetParentRegistrations(key, out registration))
            {
                return true;
            }

            return false;
        }

        private bool TryGetParentRegistrations(RegistryKey key, out PluginTypeRegistration registration)
        {
            //Cascade here. so registration resides in PARENT. (inherit up)
            registration = null;

            if (this.parent == null)
            {
                return false;
            }

            bool found = this.parent.TryGetRegistration(key, out registration);

            if (found)
            {
                // A non-singleton hit gets a new registration naming this container, reusing the
                // parent's key, lifecycle and activators. A singleton is shared as is, so every
                // level sees one instance.
                registration = registration.IsSingleton ? registration : new PluginTypeRegistration(registration.Key, registration.Lifecycle, this, registration.Activators);

                // GetOrAdd caches the hit under the requested key; under a race it returns
                // whichever copy was stored first. Later lookups then stop at the first branch of
                // TryGetRegistration, so a later parent registration for this key is not
                // consulted.
                registration = this.registrations.GetOrAdd(key, registration);
            }

            return found;
        }

        /// <summary>
        /// Runs in list order; an exception from one Initialize stops the remaining ones.
        /// </summary>
        private void AutoInitialize(IList<IAutoInitializable> instances)
        {
            foreach (var instance in instances)
            {
                instance.Initialize();
            }
        }

        private object GetInternal(RegistryKey key, PluginTypeRegistration registration = null, IResolutionScope scope = null)
        {
            if (!this.TryGetInternal(key, registration, scope, out object instance))
            {
                // The Try path returns false only when no registration exists, so this exception
                // means the key was not found in this container or any ancestor.
                throw new AiException("Plugin registration not found for " + key);
            }

            return instance;
        }

        private bool TryGetInternal(RegistryKey key, PluginTypeRegistration registration, IResolutionScope scope, out object instance)
        {
            // A null plugin type is a caller error and throws here, even on the Try path, instead
            // of returning false.
            if (key.PluginType == null)
            {
                throw new ArgumentException("The PluginType of the RegistryKey parameter 'key' must not be null.", nameof(key));
            }

            instance = null;

            if (registration == null && !this.TryGetRegistration(key, out registration))
            {
                return false;
            }

            // A non-null scope means this call is part of an outer resolution already in progress.
            bool nestedCall = (scope != null);

            if (scope == null)
            {
                // Each top-level call starts a scope whose instance cache is empty.
                scope = new ResolutionScope(this, new ConcurrentDictionary<ObjectInstanceCacheKey, ObjectInstanceCacheItem>());
            }

            instance = this.ResolveInstance(scope, key, registration);

            // Only the outermost call initializes, after the full graph exists, so dependencies
            // are built before any Initialize runs. Entries whose IsNewInstance is false are
            // skipped.
            if (!nestedCall)
            {
                List<IAutoInitializable> autoInitializableInstances = scope.InstancesCreated
                    .Where(x => x.IsNewInstance)
                    .Select(x => x.Instance as IAutoInitializable)
                    .Where(x => null != x)
                    .ToList();

                this.AutoInitialize(autoInitializableInstances);
            }

            return true;
        }

        private object[] GetAllInternal(RegistryKey key, PluginTypeRegistration registration = null, IResolutionScope scope = null)
        {
            if (!this.TryGetAllInternal(key, registration, scope, out object[] instances))
            {
                throw new AiException("Plugin registration not found for " + key);
            }

            return instances;
        }

        private bool TryGetAllInternal(RegistryKey key, PluginTypeRegistration registration, IResolutionScope scope, out object[] instances)
        {
            if (key.PluginType == null)
            {
                throw new ArgumentException("The PluginType of the RegistryKey parameter 'key' must not be null.", nameof(key));
            }

            instances = null;

            if (registration == null && !this.TryGetRegistration(key, out registration))
            {
                return false;
            }

            // Same top-level versus nested split as TryGetInternal: only a call without a scope
            // creates one and runs auto-initialization.
            bool nestedCall = (scope != null);

            if (scope == null)
            {
                scope = new ResolutionScope(this, new ConcurrentDictionary<ObjectInstanceCacheKey, ObjectInstanceCacheItem>());
            }

            instances = this.ResolveAllInstances(scope, key, registration);

            if (!nestedCall)
            {
                List<IAutoInitializable> autoInitializableInstances = scope.InstancesCreated
                    .Where(x => x.IsNewInstance)
                    .Select(x => x.Instance as IAutoInitializable)
                    .Where(x => null != x)
                    .ToList();

                this.AutoInitialize(autoInitializableInstances);
            }

            return true;
        }

        /// <summary>
        /// A singleton that already has a stored value is returned without touching any activator.
        /// </summary>
        private object ResolveInstance(IResolutionScope context, RegistryKey key, PluginTypeRegistration registration)
        {
            if (registration.IsSingleton && registration.TryGetResolvedSingleton(out object value))
            {
                return value;
            }

            // Only the first activator is used here, even when several are registered; GetAll uses
            // all of them.
            var activator = registration.GetFirst();

            if (activator == null)
            {
                throw new InvalidOperationException($"No {nameof(IActivator)} instance was found for Plugin {key}");
            }

            // Singletons go through GetOrAddSingletonValue, with a factory that resolves through
            // the scope; transients resolve through the scope on every call.
            value = registration.IsSingleton ? registration.GetOrAddSingletonValue(activator, a => context.Resolve(key, a)) : context.Resolve(key, activator);

            return value;
        }

        /// <summary>
        /// Produces one entry per activator in the order of the Activators array; for example, two
        /// activators give a two-element array.
        /// </summary>
        private object[] ResolveAllInstances(IResolutionScope context, RegistryKey key, PluginTypeRegistration registration)
        {
            var activators = registration.Activators;

            if (activators == null)
            {
                throw new InvalidOperationException($"No {nameof(IActivator)} instance was found for Plugin {key}");
            }

            var instances = new object[activators.Length];

            for (var i = 0; i < activators.Length; i++)
            {
                instances[i] = registration.IsSingleton ? registration.GetOrAddSingletonValue(activators[i], a => context.Resolve(key, a)) : context.Resolve(key, activators[i]);
            }

            return instances;
        }

        /// <summary>
        /// Matches a closed generic key against a registration of its open definition with the same
        /// name; for example, List&lt;int&gt; looks up List&lt;&gt;. Open definitions and
        /// non-generic types return false. Only this container's dictionary is checked, and the hit
        /// is not cached.
        /// </summary>
        private bool TryGetOpenGenericRegisration(RegistryKey key, out PluginTypeRegistration registration)
        {
            registration = null;

            if (key.PluginType == null)
            {
                throw new ArgumentException("The PluginType of the RegistryKey parameter 'key' must not be null.", nameof(key));
            }

            if (!key.PluginType.IsGenericType || key.PluginType.IsGenericTypeDefinition)
            {
                return false;
            }

            var openGenericType = key.PluginType.GetGenericTypeDefinition();

            var openKey = new RegistryKey(key.Name, openGenericType);

            return this.registrations.TryGetValue(openKey, out registration);
        }

        /// <summary>
        /// Returns the first local interceptor whose MatchesType accepts the type, otherwise asks
        /// the ancestors.
        /// </summary>
        private bool TryGetActivator(Type type, out IActivatorInterceptor interceptor)
        {
            lock (this.syncRoot)
            {
                interceptor = null;

                if (this.activatorInterceptors != null)
                {
                    interceptor = this.activatorInterceptors.FirstOrDefault(x => x.MatchesType(type));
                }

                if (null != interceptor)
                {
                    return true;
                }

                if (this.parent == null)
                {
                    return false;
                }

                // The recursion takes the parent's lock while this container's lock is still held,
                // so locks are always acquired child first, then parent.
                if (!this.parent.TryGetActivator(type, out interceptor))
                {
                    return false;
                }

                if (this.activatorInterceptors == null)
                {
                    this.activatorInterceptors = new List<IActivatorInterceptor>();
                }

                // An interceptor found in an ancestor is appended locally, so the next lookup for
                // a matching type stops here.
                this.activatorInterceptors.Add(interceptor);

                return true;
            }
        }

        /// <summary>
        /// Adds the interceptor, then attaches it to type activators already registered here whose
        /// type implements IActivatorInterceptable, so earlier registrations get it too.
        /// </summary>
        protected void RegisterActivatorInterceptor(IActivatorInterceptor interceptor)
        {
            lock (this.syncRoot)
            {
                if (this.activatorInterceptors == null)
                {
                    this.activatorInterceptors = new List<IActivatorInterceptor>();
                }

                this.activatorInterceptors.Add(interceptor);
            }

            // ToArray takes a snapshot, and this walk runs outside syncRoot.
            var current = registrations.ToArray();

            foreach (var registration in current)
            {
                var typeActivators = registration.Value.Activators.Select(x => x as ITypeActivator).Where(x => null != x);

                foreach (var typeActivator in typeActivators)
                {
                    if (typeof(IActivatorInterceptable).IsAssignableFrom(typeActivator.TypeToActivate))
                    {
                        typeActivator.SetActivatorInterceptor(interceptor);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when a module of the same runtime type is already registered and nothing is
        /// stored; returns false when this call added it.
        /// </summary>
        protected bool RegisterModule(IContainerModule containerModule)
        {
            lock (this.syncRoot)
            {
                if (this.moduleTypesLoaded == null)
                {
                    this.moduleTypesLoaded = new Dictionary<Type, IContainerModule>();
                }

                Type moduleType = containerModule.GetType();

                if (this.moduleTypesLoaded.ContainsKey(moduleType))
                {
                    return true;
                }

                this.moduleTypesLoaded.Add(moduleType, containerModule);
            }

            return false;
        }
    }
}
