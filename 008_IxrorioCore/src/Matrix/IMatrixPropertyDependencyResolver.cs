/*
 * Declares resolving, recursively, the properties that depend on a given property, returned as an
 * array.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public interface IMatrixPropertyDependencyResolver
    {
        MatrixProperty[] GetPropertiesThatDependOnMeRecursive(MatrixProperty matrixProperty);
    }
}
