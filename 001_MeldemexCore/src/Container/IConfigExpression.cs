/*
 * Fluent registration surface. Each Set and RegisterRoleInterfaceTypes call returns a
 * ConfigExpression so calls can chain, while ConfigContainer is handed the IConfigContainer to
 * configure.
 */
using System;

namespace Meldemex.Core.Container
{
    public interface IConfigExpression
    {
        ConfigExpression Set<TPlugin>(Type pluginType, TPlugin instance);
        ConfigExpression Set<TPlugin>(TPlugin instance);
        ConfigExpression Set<TPlugin, TConcrete>();
        ConfigExpression Set<TPlugin, TConcrete>(bool singleton);
        ConfigExpression Set<TPlugin>(Func<TPlugin> func);
        ConfigExpression Set<TPlugin>(Func<IScope, TPlugin> func);
        ConfigExpression RegisterRoleInterfaceTypes<TPlugin>(TPlugin instance);
        void ConfigContainer(IConfigContainer container);
    }
}
