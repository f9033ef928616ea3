/*
 * A matrix property configuration that can also list the matrix properties it depends on.
 */
using System.Collections.Generic;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration
{
    public interface IMatrixCoordinatorMatrixPropertyConfiguration : IMatrixPropertyConfiguration
    {
        IEnumerable<MatrixProperty> GetConfigurationDependencies();
    }
}
