using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Meldemex.Core.Extensions
{
    public static class TypeExtensions
    {
        /// <summary>
        /// True for a compiler-generated anonymous type.
        /// </summary>
        public static bool IsAnonymousType(Type type)
        {
            return type.IsDefined(typeof(CompilerGeneratedAttribute), false)
                && type.Name.Contains("AnonymousType");
        }

        public static bool IsAssignableTo<T>(this Type type)
        {
            return type.IsAssignableTo(typeof(T));
        }

        public static bool IsAssignableTo(this Type type, Type target)
        {
            return target.IsAssignableFrom(type);
        }

        public static object GetDefaultValue(this Type type)
        {
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        /// <summary>
        /// True when the type is, or implements, a closed form of the open generic interface.
        /// </summary>
        public static bool ImplementsInterfaceTemplate(this Type type, Type interfaceTemplate)
        {
            return new[] { type }.Concat(type.GetInterfaces())
                .Any(x => x.IsGenericType && x.GetGenericTypeDefinition() == interfaceTemplate);
        }

        /// <summary>
        /// True when the type derives from Enumeration&lt;T, TValue&gt;.
        /// </summary>
        public static bool IsEnumeration(this Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Meldemex.Core.Enumeration.Enumeration<,>))
                    return true;
            return false;
        }

        /// <summary>
        /// T for Nullable&lt;T&gt;, the type itself otherwise; null stays null (an untyped null).
        /// </summary>
        public static Type GetTypeOrUnderlyingNullableType(this Type type)
        {
            return type == null ? null : Nullable.GetUnderlyingType(type) ?? type;
        }

        /// <summary>
        /// Nullable&lt;T&gt; for a value type T; reference types and nullable types stay as they are.
        /// </summary>
        public static Type EnsureTypeIsNullable(this Type type)
        {
            return type.IsValueType && Nullable.GetUnderlyingType(type) == null
                ? typeof(Nullable<>).MakeGenericType(type)
                : type;
        }
    }
}
