/*
 * Holds two matrices, the current one and the previous inspection one, both set once in the
 * constructor and read-only afterwards.
 */
using Ixrorio.Core.Matrix;

namespace Ixrorio.Core.MatrixGeneration
{
    public class HydrateMatricesResults
    {
        public HydrateMatricesResults(IMatrix matrix, IMatrix previousInspectionMatrix)
        {
            Matrix = matrix;
            PreviousInspectionMatrix = previousInspectionMatrix;
        }

        public IMatrix Matrix { get; }
        public IMatrix PreviousInspectionMatrix { get; }
    }
}
