namespace Meldemex.Core.ProxyGeneration
{
    using System;

    /// <summary>
    /// Create dynamic proxies for implementations
    /// </summary>
    public interface IProxyCreator
    {
        /// <summary>
        /// Creates a proxy type to the given interface
        /// </summary>
        /// <param name="typeToProxy">Type to proxy. Type passed must be an interface </param>
        /// <param name="args">Constructor arguments</param>
        /// <returns>Proxied type</returns>
        object Create(System.Type typeToProxy, params object[] args);

        /// <summary>
        /// Creates a proxy type to the given interface
        /// </summary>
        /// <typeparam name="T">Type to proxy. Type passed must be an interface </typeparam>
        /// <param name="args">Constructor arguments</param>
        /// <returns>Proxied type with interface implementation</returns>
        T Create<T>(params object[] args);
    }
}
