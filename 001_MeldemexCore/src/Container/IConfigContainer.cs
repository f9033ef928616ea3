/*
 * Mutable container contract. Registrations are added by a plugin and concrete type pair, by a
 * ready instance, by a factory delegate over an IScope, or through modules and aliases. Inheriting
 * IFreezer lets a configured container hand back an immutable one.
 */
using System;
using Meldemex.Core.Container.Activators;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Specialized;
using static Meldemex.Core.Container.Lifecycle;

namespace Meldemex.Core.Container
{
    public interface IConfigContainer : IContainer, IFreezer<IImmutableContainer>
    {
        void Set(Type type);
        void Set(Type pluginType, Type type);
        void Set<TPlugin, T>();
        void Set<T>();
        void Set(Type pluginType, object instance);
        void Set<TPlugin>(TPlugin instance);
        void Set<T>(bool singleton);
        void Set<TPlugin, T>(bool singleton);
        /// <summary>
        /// This is the only Set overload that takes a Lifecycle value; the bool overloads take a
        /// singleton flag instead.
        /// </summary>
        void Set(Type pluginType, Type type, Lifecycle lifecycle);
        void Set(Type pluginType, Func<IScope, object> expr);
        void Set<T>(Func<IScope, T> expr);
        void Set<T>(Func<IScope, T> expr, bool singleton);
        void SetActivatorInterceptor(IActivatorInterceptor typeInterceptor);
        void ConfigureWithModule(IContainerModule containerModule);
        void ConfigureWithModule<T>() where T : IContainerModule, new();
        void SetAlias<TAlias, TResolveType>() where TResolveType : TAlias;
    }
}
