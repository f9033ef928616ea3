using System;

namespace Meldemex.Core.Container
{
    /// <summary>
    /// Read-only resolution API: Get throws when nothing is registered, while TryGet returns false
    /// instead.
    /// </summary>
    public interface IExpressionScope
    {
        /// <summary>
        /// The display name of the container used for both identification and debugging purposes
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Retrieve the default instance registered for the pluginType
        /// Throws an exception if not found
        /// </summary>
        /// <param name="pluginType"></param>
        /// <returns></returns>
        object Get(Type pluginType);

        /// <summary>
        /// Retrieve the default instance registered for the T
        /// Throws an exception if not found
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        T Get<T>();

        /// <summary>
        /// Try to retrieve the default instance registered for the pluginType
        /// </summary>
        /// <param name="pluginType"></param>
        /// <param name="instance"></param>
        /// <returns></returns>
        bool TryGet(Type pluginType, out object instance);

        /// <summary>
        /// Retrieve all the instances registered for the pluginType
        /// </summary>
        /// <param name="pluginType"></param>
        /// <returns></returns>
        object[] GetAll(Type pluginType);

        /// <summary>
        /// Retrieve all the instances registered for the T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        T[] GetAll<T>();

        /// <summary>
        /// Try to retrieve all instances registered for the pluginType
        /// </summary>
        /// <param name="pluginType"></param>
        /// <param name="instances"></param>
        /// <returns></returns>
        bool TryGetAll(Type pluginType, out object[] instances);
    }
}
