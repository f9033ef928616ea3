/*
 * Maps PropertyDataType values to .NET types and back. The two directions are not inverse: several
 * data types share one .NET type, and the reverse picks one of them.
 */
using System;

namespace Ixrorio.Contracts.Domain.PropertySources.Primitives
{
    public static class PropertyDataTypeExtensions
    {
        public static Type ToDotNetType(this PropertyDataType dataType)
        {            
            switch(dataType)
            {
                case PropertyDataType.Character:
                case PropertyDataType.Memo:
                    return typeof(string);
                case PropertyDataType.Numeric:
                    return typeof(decimal);
                case PropertyDataType.Date:
                case PropertyDataType.DateTime2:
                    return typeof(DateTime);
                case PropertyDataType.Logical:
                    return typeof(bool);
                case PropertyDataType.Integer:
                    return typeof(int);
                default:
                    // Any value without a case above throws.
                    throw new ArgumentOutOfRangeException("dataType");
            }
        }

        public static PropertyDataType ToPropertyDataType(this Type type)
        {
            // Exact type matches only, so int? or any unlisted type falls through to Character; a
            // null type also gets Character.
            if (type == typeof(bool))
                return PropertyDataType.Logical;

            if (type == typeof(decimal))
                return PropertyDataType.Numeric;

            if (type == typeof(int))
                return PropertyDataType.Integer;

            if (type == typeof(string))
                return PropertyDataType.Character;

            // Date and DateTime2 both map to DateTime, so a Date round trip comes back as
            // DateTime2.
            if (type == typeof(DateTime))
                return PropertyDataType.DateTime2;
            

            // Memo also maps to string, so it comes back as Character.
            return PropertyDataType.Character;
        }
    }
}
