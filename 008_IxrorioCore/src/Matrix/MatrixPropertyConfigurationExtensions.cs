/*
 * Adds a Contains check to a property configuration; it is true when any listed property equals
 * the given one under ==.
 */
using System.Linq;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public static class MatrixPropertyConfigurationExtensions
    {
        public static bool Contains(this IMatrixPropertyConfiguration propertyConfiguration, MatrixProperty matrixProperty)
        {
            return propertyConfiguration.GetMatrixProperties().Any(x => x == matrixProperty);
        }
    }
}
