/*
 * Reads attribute data from a type through reflection, letting callers pull a value from an
 * attribute and fall back to a given value when the attribute is absent. Only attributes declared
 * directly on the type count, because inherit is passed as false.
 */
using System;
using System.Linq;

namespace Meldemex.Core.Extensions
{
    public static class AttributeExtensions
    {
        public static TAttribute GetAttribute<TAttribute>(this Type type)
            where TAttribute : Attribute
        {
            // SingleOrDefault gives null when the attribute is absent and throws when the type
            // carries more than one instance of it.
            return (TAttribute)type.GetCustomAttributes(typeof(TAttribute), false).SingleOrDefault();
        }

        public static TValue GetAttributeValue<TAttribute, TValue>(this Type type, Func<TAttribute, TValue> getValueFunc, TValue valueIfNoAttribute)
            where TAttribute : Attribute
        {
            var attr = type.GetAttribute<TAttribute>();
            if (attr != null)
                return getValueFunc(attr);

            return valueIfNoAttribute;
        }

        /// <summary>
        /// The value read from the type's attribute, or the default of TValue when the type has none.
        /// </summary>
        public static TValue GetAttributeValue<TAttribute, TValue>(this Type type, Func<TAttribute, TValue> getValueFunc)
            where TAttribute : Attribute
        {
            return type.GetAttributeValue(getValueFunc, default(TValue));
        }
    }
}
