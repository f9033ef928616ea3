/*
 * Coerces a value written to a matrix property into that property's declared type; only the
 * "Value" trait is converted. The steps run in order: null and empty strings become null, then
 * strings are handled directly for string and Guid targets. Next, values whose type is exact or
 * assignable pass unchanged, and nullable value types are unwrapped and checked again. Finally
 * IConvertible values go through Convert.ChangeType. Anything still unconverted raises
 * IxrorioException.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public class MatrixValueConverter : IMatrixValueConverter
    {
        private const string couldNotConvertMessage = "Could not convert input type '{0}' to type '{1}' for property '{2}'. The value was '{3}'";
        
        private readonly IMatrixPropertyConfiguration propertyConfiguration;

        public MatrixValueConverter(IMatrixPropertyConfiguration propertyConfiguration)
        {
            this.propertyConfiguration = propertyConfiguration;
        }

        public object EnsureValueToBeCorrectType(MatrixProperty mp, object value)
        {
            return Ensure(mp, value, null);
        }

        public object EnsureValueToBeCorrectType(MatrixProperty mp, object value, Type propertyType)
        {
            return Ensure(mp, value, propertyType);
        }

        private object Ensure(MatrixProperty mp, object value, Type propertyType)
        {
            if (value == null) return null;
            // An exact, case-sensitive trait comparison; every other trait returns the value
            // untouched.
            if (!mp.Trait.Equals("Value")) return value;

            var valueAsString = value as string;

            // An empty string becomes null whatever the target type is, so a string property never
            // receives "" through this path.
            if (valueAsString != null && valueAsString.Length == 0) return null;

            // Lookup the property definition to determine the expected property.
            propertyType = propertyType ?? propertyConfiguration.GetMatrixPropertyDefinition(mp).PropertyType;

            object convertedValueResult;
            if (TryHandleDirectStringConversions(valueAsString, propertyType, mp, out convertedValueResult)) return convertedValueResult;

            // Get the type of the value received.
            var valueType = value.GetType();

            // Check underlying types.
            if (propertyType == valueType) return value;
            if (propertyType.IsAssignableFrom(valueType)) return value;

            Type underlyingType;
            if (TryStripNullableIfExists(valueType, out underlyingType))
            {
                valueType = underlyingType;

                if (propertyType == valueType) return value;
                if (propertyType.IsAssignableFrom(valueType)) return value;
            }
            
            if (TryConvertIConvertible(value, valueType, propertyType, mp, out convertedValueResult)) return convertedValueResult;

            throw new IxrorioException(couldNotConvertMessage, valueType.Name, propertyType.Name, mp, value);
        }

        private bool TryStripNullableIfExists(Type type, out Type underlyingType)
        {
            underlyingType = null;
            if (!type.IsValueType || !type.IsGenericType) return false;

            var genericTypeDef = type.GetGenericTypeDefinition();
            if (genericTypeDef != typeof (Nullable<>)) return false;

            underlyingType = type.GetGenericArguments()[0];

            return true;
        }

        private bool TryHandleDirectStringConversions(string stringValue, Type propertyType, MatrixProperty mp, out object converted)
        {
            converted = null;
            if (stringValue == null) return false;
            
            if (propertyType == typeof (string))
            {
                converted = stringValue;
                return true;
            }

            // A string that fails Guid parsing throws with a wrapped exception. Strings bound for
            // other types fall through to the later checks.
            if (propertyType == typeof(Guid) || propertyType == typeof(Guid?))
            {
                try
                {
                    converted = new Guid(stringValue);
                    return true;
                }
                catch (Exception ex)
                {
                    throw new IxrorioException(ex, couldNotConvertMessage, "String", propertyType.Name, mp, stringValue);
                }
            }

            return false;
        }

        private bool TryConvertIConvertible(object value, Type valueType, Type propertyType, MatrixProperty mp, out object converted)
        {
            converted = null;
            if (!(value is IConvertible)) return false;

            Type underlyingRawType;
            // Convert.ChangeType cannot target Nullable<T>, so T is used instead. For example, an
            // int 5 written to a long? property becomes the long 5.
            if (!TryStripNullableIfExists(propertyType, out underlyingRawType)) underlyingRawType = propertyType;

            try
            {
                // Convert.ChangeType without a provider uses the current culture, so a string such
                // as "1,5" converts differently under different cultures.
                converted = Convert.ChangeType(value, underlyingRawType);
                return true;
            }
            catch (Exception ex)
            {
                // The original conversion exception is kept as the inner exception.
                throw new IxrorioException(ex, couldNotConvertMessage, valueType.Name, propertyType.Name, mp, value);
            }
        }
    }
}
