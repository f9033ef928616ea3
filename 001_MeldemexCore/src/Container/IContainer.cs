/*
 * Root container contract. It resolves through IScope, reports its nesting Depth, and creates
 * child containers in four kinds, each of which can take an optional IConfigExpression callback.
 * Registrations and loaded modules can be read back for inspection.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Specialized;

namespace Meldemex.Core.Container
{
    public interface IContainer : IScope, IFreezer<IImmutableContainer>
    {
        int Depth { get; }
        IContainer CreateChildContainer();
        IContainer CreateChildContainer(Action<IConfigExpression> config);
        IConfigContainer CreateConfigurableChildContainer();
        IConfigContainer CreateConfigurableChildContainer(Action<IConfigExpression> config);

        IImmutableContainer CreateImmutableChildContainer();
        IImmutableContainer CreateImmutableChildContainer(Action<IConfigExpression> config);

        IFreezableConfigContainer CreateFreezableChildContainer();
        IFreezableConfigContainer CreateFreezableChildContainer(Action<IConfigExpression> config);

        /// <summary>
        /// Keyed by RegistryKey, so each key maps to exactly one registration entry.
        /// </summary>
        IDictionary<RegistryKey, PluginTypeRegistration> GetRegistrations();
        IContainerModule[] GetModulesLoaded();
    }
}
