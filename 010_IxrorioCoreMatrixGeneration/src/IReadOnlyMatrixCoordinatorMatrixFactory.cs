using Ixrorio.Core.Matrix.Coordinators;

namespace Ixrorio.Core.MatrixGeneration
{
    /// <summary>
    /// Builds read-only matrices over a set of facilities.
    /// </summary>
    public interface IReadOnlyMatrixCoordinatorMatrixFactory : ICoordinatorMatrixFactory
    {
    }
}
