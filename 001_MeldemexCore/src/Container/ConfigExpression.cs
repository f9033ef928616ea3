/*
 * Records container registrations as deferred actions and replays them, in the order added, onto
 * any IConfigContainer passed to ConfigContainer, so the same expression can configure several
 * containers. Each Set overload returns the expression, so calls can be chained.
 */
using System;
using System.Collections.Generic;

namespace Meldemex.Core.Container
{
    public class ConfigExpression : IConfigExpression
    {
        private readonly IList<Reg> _registrations = new List<Reg>();

        #region IConfigExpression Members

        public ConfigExpression Set<TPlugin>(Type pluginType, TPlugin instance)
        {
            _registrations.Add(new Reg(pluginType, x => x.Set(pluginType, instance)));
            return this;
        }

        public ConfigExpression Set<TPlugin>(TPlugin instance)
        {
            _registrations.Add(new Reg(typeof(TPlugin), x => x.Set(instance)));
            return this;
        }

        public ConfigExpression Set<TPlugin, TConcrete>()
        {
            _registrations.Add(new Reg(typeof(TPlugin), x => x.Set<TPlugin, TConcrete>()));
            return this;
        }

        public ConfigExpression Set<TPlugin, TConcrete>(bool singleton)
        {
            _registrations.Add(new Reg(typeof(TPlugin), x => x.Set<TPlugin, TConcrete>(singleton)));
            return this;
        }

        public ConfigExpression Set<TPlugin>(Func<TPlugin> func)
        {
            // The parameterless factory is adapted to a scope-taking delegate that ignores the
            // scope.
            _registrations.Add(new Reg(typeof(TPlugin), x => x.Set(s => func())));
            return this;
        }

        public ConfigExpression Set<TPlugin>(Func<IScope, TPlugin> func)
        {
            _registrations.Add(new Reg(typeof(TPlugin), x => x.Set(func)));
            return this;
        }

        public ConfigExpression RegisterRoleInterfaceTypes<TPlugin>(TPlugin instance)
        {
            var roleInstance = instance as IRegisterRoleInterfaces;
            // Instances that do not implement IRegisterRoleInterfaces add nothing.
            if (roleInstance == null)
                return this;

            foreach (Type roleInterfaceType in roleInstance.GetRoleInterfaceTypes())
            {
                Type type = roleInterfaceType;
                // The instance must implement each listed role type; otherwise AiException is
                // thrown, and role registrations added earlier in this loop remain recorded.
                if (!type.IsInstanceOfType(instance))
                {
                    throw new AiException(
                        "Type '{0}' is not assignable to type '{1}'.",
                        instance.GetType(),
                        type);
                }

                // Every role interface maps to the same instance through the instance overload of
                // Set.
                _registrations.Add(new Reg(type, x => x.Set(type, instance)));
            }

            return this;
        }

        public void ConfigContainer(IConfigContainer container)
        {
            // The list is never cleared, so calling this again, or on another container, repeats
            // every registration.
            foreach (Reg registration in _registrations)
                registration.ConfigAction(container);
        }

        #endregion

        private class Reg
        {
            public Reg(Type type, Action<IConfigContainer> configAction)
            {
                Type = type;
                ConfigAction = configAction;
            }

            public Type Type { get; private set; }
            public Action<IConfigContainer> ConfigAction { get; private set; }
        }
    }
}
