/*
 * A registrable container that places itself in its own registry as IConfigContainer and exposes
 * typed Set overloads over the base container's internal registration methods. Every child it
 * creates takes this container as its parent: plain and configurable children are ConfigContainer
 * instances, while freezable and immutable children are ImmutableContainer instances, and the
 * immutable ones are frozen right after any configuration is applied. Configuration delegates are
 * collected in a ConfigExpression and replayed onto the new child.
 */
using System;
using Meldemex.Core.Reflection;
using Meldemex.Core.Specialized;

namespace Meldemex.Core.Container
{
    public class ConfigContainer
        : Container, IConfigContainer
    {
        public ConfigContainer()
        {
            // Registering this instance as an IConfigContainer singleton lets components resolved
            // from this container receive the container itself.
            SetSingletonInternal(typeof(IConfigContainer), this);
        }

        public ConfigContainer(IFastTypeReflector ftReflector, Container parent = null)
            : base(ftReflector, parent)
        {
            SetSingletonInternal(typeof(IConfigContainer), this);
        }

        #region Child containers

        /// <summary>
        /// Even the plain IContainer overloads return ConfigContainer children, so their runtime
        /// type is configurable.
        /// </summary>
        public override IContainer CreateChildContainer()
        {
            return CreateConfigurableChildContainer();
        }

        public override IContainer CreateChildContainer(Action<IConfigExpression> config)
        {
            return CreateConfigurableChildContainer(config);
        }

        public override IConfigContainer CreateConfigurableChildContainer()
        {
            return new ConfigContainer(FastTypeReflector, this);
        }

        public override IConfigContainer CreateConfigurableChildContainer(Action<IConfigExpression> config)
        {
            var result = new ConfigContainer(FastTypeReflector, this);
            var configExp = new ConfigExpression();
            // The config delegate only records registrations; they take effect when
            // ConfigContainer replays them onto the new child, in the order they were added.
            config(configExp);
            configExp.ConfigContainer(result);
            return result;
        }

        public override IImmutableContainer CreateImmutableChildContainer()
        {
            IFreezableConfigContainer freezableContainer = CreateFreezableChildContainer();
            freezableContainer.Freeze();
            return freezableContainer;
        }

        public override IImmutableContainer CreateImmutableChildContainer(Action<IConfigExpression> config)
        {
            IFreezableConfigContainer freezableContainer = CreateFreezableChildContainer(config);
            // Configuration has to run before Freeze; after that, the child is returned only
            // through the IImmutableContainer interface.
            freezableContainer.Freeze();
            return freezableContainer;
        }

        public override IFreezableConfigContainer CreateFreezableChildContainer()
        {
            return new ImmutableContainer(FastTypeReflector, this);
        }

        public override IFreezableConfigContainer CreateFreezableChildContainer(Action<IConfigExpression> config)
        {
            var result = new ImmutableContainer(FastTypeReflector, this);
            var configExp = new ConfigExpression();
            config(configExp);
            configExp.ConfigContainer(result);
            return result;
        }

        #endregion

        #region IFreezer Members

        /// <summary>
        /// This container itself is not frozen; the method returns a new frozen child whose parent
        /// is this container and which receives no registrations here.
        /// </summary>
        public override IImmutableContainer FreezeInstance()
        {
            var result = new ImmutableContainer(FastTypeReflector, this);
            result.Freeze();
            return result;
        }

        #endregion

        #region General configuration

        public void SetActivatorInterceptor(IActivatorInterceptor typeInterceptor)
        {
            RegisterActivatorInterceptor(typeInterceptor);
        }

        #endregion

        #region Set

        /// <summary>
        /// Overloads without a lifecycle or singleton flag register transients, and overloads that
        /// take an instance register it as a singleton.
        /// </summary>
        public void Set(Type pluginType, Type type, Lifecycle lifecycle)
        {
            SetInternal(pluginType, type, lifecycle);
        }

        public void Set(Type type)
        {
            SetInternal(type, type, Lifecycle.Transient);
        }

        public void Set(Type pluginType, Type type)
        {
            SetInternal(pluginType, type, Lifecycle.Transient);
        }

        public void Set<T>()
        {
            SetInternal(typeof(T), typeof(T), Lifecycle.Transient);
        }

        public void Set<TPlugin, T>()
        {
            SetInternal(typeof(TPlugin), typeof(T), Lifecycle.Transient);
        }

        public void Set(Type pluginType, object instance)
        {
            SetSingletonInternal(pluginType, instance);
        }

        public void Set<TPlugin>(TPlugin instance)
        {
            SetSingletonInternal(typeof(TPlugin), instance);
        }

        public void Set<T>(bool singleton)
        {
            SetInternal(typeof(T), typeof(T), singleton ? Lifecycle.Singleton : Lifecycle.Transient);
        }

        public void Set<TPlugin, T>(bool singleton)
        {
            SetInternal(typeof(TPlugin), typeof(T), singleton ? Lifecycle.Singleton : Lifecycle.Transient);
        }

        public void Set(Type pluginType, Func<IScope, object> expr)
        {
            SetDelegateInternal(pluginType, expr, Lifecycle.Transient);
        }

        public void Set<T>(Func<IScope, T> expr)
        {
            // The typed delegate is wrapped to return object so it can be stored through the
            // untyped delegate registration.
            SetDelegateInternal(typeof(T), x => expr(x), Lifecycle.Transient);
        }

        public void Set<T>(Func<IScope, T> expr, bool singleton)
        {
            SetDelegateInternal(typeof(T), x => expr(x), singleton ? Lifecycle.Singleton : Lifecycle.Transient);
        }

        public void SetAlias<TAlias, TResolveType>() where TResolveType : TAlias
        {
            // The alias is a transient delegate that resolves TResolveType from the scope on every
            // request, so the lifecycle of TResolveType's own registration decides whether alias
            // requests share an instance.
            Set(x => (TAlias)x.Get<TResolveType>());
        }

        #endregion

        #region Modules

        public void ConfigureWithModule<T>()
            where T : IContainerModule, new()
        {
            var containerModule = new T();
            ConfigureWithModule(containerModule);
        }

        public void ConfigureWithModule(IContainerModule containerModule)
        {
            // When RegisterModule returns true, Configure is skipped; otherwise the module applies
            // its registrations to this container.
            if (RegisterModule(containerModule))
                return;
            containerModule.Configure(this);
        }

        #endregion
    }
}
