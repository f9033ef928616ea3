/*
 * Reflection and formatting helpers: a property copier between objects and a culture-fixed string
 * conversion.
 */
using Meldemex.Core.Extensions;
using System;
using System.Linq;
using System.Reflection;

namespace Ixrorio.Core.Extensions
{
    public static class TypeExtensions
    {
        public static T CloneObjectBasedOnProperties<T>(this T original, T clone)
        {
            // typeof(T) is the static type, so properties declared only on a runtime subtype are
            // not copied. Values are assigned as they are, so reference-typed properties end up
            // shared.
            var type = typeof(T);
            type.GetProperties(BindingFlags.Instance | BindingFlags.SetProperty | BindingFlags.Public)
                .Where(p => p.GetSetMethod() != null)
                .ToArray()
                .ForEach(p => p.SetValue(clone,
                    p.GetValue(original, null), null));
            return clone;
        }
        public static string NullToEmptyString(object value)
        {
            if (value == null)
                return string.Empty;
            // en-US keeps output the same on every machine: 1234.5 gives "1234.5", not "1234,5".
            return value is IConvertible ? ((IConvertible)value).ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) : value.ToString();
        }
    }
}
