namespace Meldemex.Core.Serialization
{
    using System;

    /// <summary>
    /// Provides an object serialization interface
    /// </summary>
    public interface IObjectSerializer
    {
        /// <summary>
        /// Serializes an instance of an object to a string for transport or storage
        /// </summary>
        /// <param name="targetType">Target serialization type to use</param>
        /// <param name="obj">Object to serialize</param>
        /// <returns>Serialized object as a string</returns>
        string Serialize(Type targetType, object obj);

        /// <summary>
        /// Deserializes a string and creates an instance of the serialized object
        /// </summary>
        /// <param name="targetType">Type to deserialize to</param>
        /// <param name="serialized">String value of the serialized object which the deserializer should convert</param>
        /// <returns>An instance of the deserialized string</returns>
        object Deserialize(Type targetType, string serialized);
    }
}
