using System.Collections.Generic;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration
{
    /// <summary>
    /// Builds read-only matrices over a set of facilities.
    /// </summary>
    public interface IReadOnlyMatrixCoordinatorMatrixFactory
    {
        IMatrix Create(IEnumerable<FacilityCode> facilityCodes, IMatrixPropertyConfiguration configuration);
    }
}
