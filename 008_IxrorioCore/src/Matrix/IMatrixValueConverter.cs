/*
 * Declares coercing a value for a MatrixProperty, with an overload that also takes the target
 * Type.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public interface IMatrixValueConverter
    {
        object EnsureValueToBeCorrectType(MatrixProperty mp, object value);

        object EnsureValueToBeCorrectType(MatrixProperty mp, object value, System.Type propertyType);
    }
}
