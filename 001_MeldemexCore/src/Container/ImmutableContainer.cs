/*
 * Adds configuration to Container: registration setters, interceptor setup and module loading, all
 * of which return silently once Freeze has been called. Modules come in two kinds. Immutable ones
 * configure this container once when loaded; mutable ones, and plain IContainerModule, are stored
 * and run against every configurable child created here. Freezable children are new
 * ImmutableContainer instances that receive the mutable module list without running it, so they
 * pass it on to their own configurable children. Creating children still works after freezing.
 */
using Meldemex.Core.Container.Activators;
using Meldemex.Core.Reflection;
using System;
using System.Linq;

namespace Meldemex.Core.Container
{
    public class ImmutableContainer : Container, IFreezableConfigContainer
    {
        private bool isFrozen = false;

        /// <summary>
        /// Registers itself under the three config interfaces, on top of the IContainer and IScope
        /// entries the base constructor adds, so resolving any of them here returns this instance.
        /// </summary>
        public ImmutableContainer()
        {
            this.SetSingletonInternal(typeof(IConfigContainer), this);
            this.SetSingletonInternal(typeof(IImmutableContainer), this);
            this.SetSingletonInternal(typeof(IFreezableConfigContainer), this);
        }

        /// <summary>
        /// Same self-registrations; a null ftReflector is accepted only when a parent provides one,
        /// as the base constructor enforces.
        /// </summary>
        public ImmutableContainer(IFastTypeReflector ftReflector, Container parent = null)
            : base(ftReflector, parent)
        {
            this.SetSingletonInternal(typeof(IConfigContainer), this);
            this.SetSingletonInternal(typeof(IImmutableContainer), this);
            this.SetSingletonInternal(typeof(IFreezableConfigContainer), this);
        }

        /// <summary>
        /// Plain child containers are configurable ConfigContainer instances.
        /// </summary>
        public override IContainer CreateChildContainer()
        {
            return this.CreateConfigurableChildContainer();
        }

        public override IContainer CreateChildContainer(Action<IConfigExpression> config)
        {
            return this.CreateConfigurableChildContainer(config);
        }

        public override IConfigContainer CreateConfigurableChildContainer()
        {
            var child = new ConfigContainer(this.FastTypeReflector, this);

            this.ConfigureMutableChildContainer(child);

            return child;
        }

        public override IConfigContainer CreateConfigurableChildContainer(Action<IConfigExpression> config)
        {
            var child = new ConfigContainer(this.FastTypeReflector, this);

            var expression = new ConfigExpression();

            // The config action fills a fresh ConfigExpression, which is applied to the child
            // before the mutable modules run on it.
            config(expression);

            expression.ConfigContainer(child);

            this.ConfigureMutableChildContainer(child);

            return child;
        }

        public override IImmutableContainer CreateImmutableChildContainer()
        {
            return this.CreateFreezableChildContainer();
        }

        public override IImmutableContainer CreateImmutableChildContainer(Action<IConfigExpression> config)
        {
            return this.CreateFreezableChildContainer(config);
        }

        public override IFreezableConfigContainer CreateFreezableChildContainer()
        {
            // The child gets the mutable modules registered but not run, and starts unfrozen
            // whatever this container's state is.
            var child = new ImmutableContainer(this.FastTypeReflector, this);

            this.RegisterMutablesModulesInChild(child);

            return child;
        }

        public override IFreezableConfigContainer CreateFreezableChildContainer(Action<IConfigExpression> config)
        {
            var child = new ImmutableContainer(this.FastTypeReflector, this);

            // Modules are copied into the child before the config expression is applied to it.
            this.RegisterMutablesModulesInChild(child);

            var expression = new ConfigExpression();

            config(expression);

            expression.ConfigContainer(child);

            return child;
        }

        /// <summary>
        /// Runs each stored module against the new child, choosing ConfigureMutables or Configure
        /// per module.
        /// </summary>
        protected virtual void ConfigureMutableChildContainer(IConfigContainer child)
        {
            var mutables = this.GetMutableModules();

            if (mutables == null || mutables.Length == 0)
            { 
                return;
            }

            foreach (var containerModule in mutables)
            {
                //mutables can be IContainerModule +  IMutableContainerModule 
                if (containerModule is IMutableContainerModule module)
                {
                    module.ConfigureMutables(child);
                }
                else
                {
                    containerModule.Configure(child);
                }
            }
        }

        #region Mutables Registration

        //using (syncRoot) for mutablesModules pointer
        private System.Collections.Generic.IDictionary<Type, IContainerModule> mutablesModules;

        /// <summary>
        /// Returns a fresh array, empty rather than null when nothing is registered; once frozen,
        /// the lock is skipped.
        /// </summary>
        public IContainerModule[] GetMutableModules()
        {
            IContainerModule[] modulesArray;

            if (this.isFrozen)
            {
                modulesArray = this.mutablesModules == null ? new IContainerModule[0] : this.mutablesModules.Values.ToArray();
            }
            else lock (this.syncRoot)
                {
                    modulesArray = this.mutablesModules == null ? new IContainerModule[0] : this.mutablesModules.Values.ToArray();
                }

            return modulesArray;
        }

        /// <summary>
        /// Each module is registered into the child's own map, so later additions or removals in
        /// either container don't reach the other.
        /// </summary>
        private void RegisterMutablesModulesInChild(ImmutableContainer child)
        {
            var mutables = this.GetMutableModules();

            if (mutables == null || mutables.Length == 0)
            { 
                return;
            }

            foreach (var containerModule in mutables)
            {
                child.RegisterMutableModule(containerModule);
            }
        }

        /// <summary>
        /// Keyed by runtime type: returns true and keeps the existing entry when that type is
        /// present, or false when this call added it.
        /// </summary>
        protected virtual bool RegisterMutableModule(IContainerModule containerModule)
        {
            lock (this.syncRoot)
            {
                if (this.mutablesModules == null)
                {
                    this.mutablesModules = new System.Collections.Generic.Dictionary<Type, IContainerModule>();
                }

                Type moduleType = containerModule.GetType();

                if (this.mutablesModules.ContainsKey(moduleType))
                {
                    return true;
                }

                this.mutablesModules.Add(moduleType, containerModule);
            }

            return false;
        }

        /// <summary>
        /// Removal is by runtime type, so any instance of the same class removes the stored one;
        /// types that aren't stored are ignored.
        /// </summary>
        protected virtual void UnregisterMutableModule(IMutableContainerModule[] containerModules)
        {
            lock (this.syncRoot)
            {
                if (this.mutablesModules == null)
                {
                    return;
                }

                foreach (var type in containerModules.Select(x => x.GetType()).ToArray())
                {
                    this.mutablesModules.Remove(type);
                }
            }
        }

        #endregion

        #region Irons Stuffs

        /// <summary>
        /// Like every setter in this region, it returns without effect once frozen.
        /// </summary>
        public void SetActivatorInterceptor(IActivatorInterceptor typeInterceptor)
        {
            if (this.isFrozen)
            {
                return;
            }

            RegisterActivatorInterceptor(typeInterceptor);
        }

        /// <summary>
        /// A second registration for the same plugin type follows SetInternal's rule: it adds an
        /// activator and keeps the first lifecycle.
        /// </summary>
        public void Set(Type pluginType, Type type, Lifecycle lifecycle)
        {
            if (this.isFrozen)
            {
                return;
            }

            this.SetInternal(pluginType, type, lifecycle);
        }

        /// <summary>
        /// Registers the type as its own plugin, with a Transient lifecycle.
        /// </summary>
        public void Set(Type type)
        {
            if (isFrozen)
            {
                return;
            }

            this.SetInternal(type, type, Lifecycle.Transient);
        }

        public void Set(Type pluginType, Type type)
        {
            if (this.isFrozen)
            {
                return;
            }

            this.SetInternal(pluginType, type, Lifecycle.Transient);
        }

        public void Set<T>()
        {
            if (this.isFrozen)
            {
                return;
            }

            this.SetInternal(typeof(T), typeof(T), Lifecycle.Transient);
        }

        public void Set<TPlugin, T>()
        {
            if (this.isFrozen)
            {
                return;
            }

            this.SetInternal(typeof(TPlugin), typeof(T), Lifecycle.Transient);
        }

        /// <summary>
        /// Instances are always singletons; if the key already exists, the first entry stays.
        /// </summary>
        public void Set(Type pluginType, object instance)
        {
            if (this.isFrozen)
            {
                return;
            }

            this.SetSingletonInternal(pluginType, instance);
        }

        public void Set<TPlugin>(TPlugin instance)
        {
            if (this.isFrozen)
            {
                return;
            }

            this.SetSingletonInternal(typeof(TPlugin), instance);
        }

        public void Set<T>(bool singleton)
        {
            if (this.isFrozen)
            {
                return;
            }

            Lifecycle lifecycle = singleton ? Lifecycle.Singleton : Lifecycle.Transient;

            this.SetInternal(typeof(T), typeof(T), lifecycle);
        }

        public void Set<TPlugin, T>(bool singleton)
        {
            if (this.isFrozen)
            {
                return;
            }

            Lifecycle lifecycle = singleton ? Lifecycle.Singleton : Lifecycle.Transient;

            this.SetInternal(typeof(TPlugin), typeof(T), lifecycle);
        }

        public void Set(Type pluginType, Func<IScope, object> expr)
        {
            if (this.isFrozen)
            {
                return;
            }

            this.SetDelegateInternal(pluginType, expr, Lifecycle.Transient);
        }

        public void Set<T>(Func<IScope, T> expr)
        {
            if (this.isFrozen)
            {
                return;
            }

            // Wraps the typed delegate in one returning object; value-type results are boxed.
            this.SetDelegateInternal(typeof(T), (x) => expr(x), Lifecycle.Transient);
        }

        public void Set<T>(Func<IScope, T> expr, bool singleton)
        {
            if (this.isFrozen)
            {
                return;
            }

            var lifecycle = singleton ? Lifecycle.Singleton : Lifecycle.Transient;

            this.SetDelegateInternal(typeof(T), (x) => expr(x), lifecycle);
        }

        /// <summary>
        /// Registers a transient delegate for TAlias. At each resolution it resolves TResolveType
        /// from the scope the delegate receives and casts the result.
        /// </summary>
        public void SetAlias<TAlias, TResolveType>()
            where TResolveType : TAlias
        {
            if (this.isFrozen)
            {
                return;
            }

            this.Set<TAlias>((IScope x) => (TAlias)((IExpressionScope)x).Get<TResolveType>());
        }

        public void ConfigureWithModule<T>() where T : IContainerModule, new()
        {
            if (this.isFrozen)
            {
                return;
            }

            this.ConfigureWithModule(new T());
        }

        /// <summary>
        /// A plain IContainerModule is only stored as mutable. An immutable-only module configures
        /// this container once and is not stored. A module of both kinds is configured now and also
        /// stored.
        /// </summary>
        public void ConfigureWithModule(IContainerModule containerModule)
        {
            if (this.isFrozen)
            {
                return;
            }

            var immutableModule = containerModule as IImmutableContainerModule;

            if (immutableModule != null)
            {
                // A module type already loaded returns here, before its mutable part would be
                // registered again.
                if (this.RegisterModule(containerModule))
                {
                    return;
                }

                immutableModule.ConfigureImmutables(this);
            }

            if (containerModule is IMutableContainerModule || immutableModule == null)
            {
                this.RegisterMutableModule(containerModule);
            }
        }

        public void RemoveMutableModule<T>() where T : IMutableContainerModule, new()
        {
            if (this.isFrozen)
            {
                return;
            }

            // The new T only supplies its type, which is what removal matches on.
            RemoveMutableModule(new T());
        }

        public void RemoveMutableModule(IMutableContainerModule module)
        {
            if (this.isFrozen)
            {
                return;
            }

            this.UnregisterMutableModule(new IMutableContainerModule[] { module });
        }

        public void RemoveMutableModules(Func<IMutableContainerModule, bool> filter)
        {
            if (this.isFrozen)
            {
                return;
            }

            var mutables = this.GetMutableModules();

            // A registered mutable module that is a plain IContainerModule and not
            // IMutableContainerModule is skipped and stays registered.
            var modulesToRemove = mutables.OfType<IMutableContainerModule>().Where(filter).ToArray();

            this.UnregisterMutableModule(modulesToRemove);
        }

        #endregion

        #region IFreezable Impl

        /// <summary>
        /// One-way: no method sets isFrozen back to false, and this write is not made under
        /// syncRoot.
        /// </summary>
        public void Freeze()
        {
            this.isFrozen = true;
        }

        public bool IsFrozen => this.isFrozen;

        #endregion


        /// <summary>
        /// Freezes this container and returns the same instance, not a copy.
        /// </summary>
        public override IImmutableContainer FreezeInstance()
        {
            this.Freeze();
            return this;
        }
    }
}
