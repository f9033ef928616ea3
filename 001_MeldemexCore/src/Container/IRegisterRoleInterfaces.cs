using System;

namespace Meldemex.Core.Container
{
    /// <summary>
    /// Use to register an instance of a class and then resolve the instance by an implemented CLR interface 
    /// </summary>
    /// <example>
    /// Given public class Foo : IDisplay, IUpdate { }
    /// The call to container.Set<T>(() => new Foo()) will make Foo resolveable as IDisplay and IUpdate in addition as a Foo.
    /// 
    /// To disable this functionality and have a strict 1:1 implementation/interface relationship, either don't impement IRegisterRoleInterfaces
    /// or, via extension method, add  this extra bit of behavior after registering:
    ///     configExpression.RegisterRoleInterfaceTypes<TPlugin, T>();
    /// </example>
    public interface IRegisterRoleInterfaces
    {
        /// <summary>
        /// Each returned interface becomes an extra key that resolves to the same instance; for
        /// example, Foo returning IDisplay and IUpdate makes three keys.
        /// </summary>
        Type[] GetRoleInterfaceTypes();
    }
}
