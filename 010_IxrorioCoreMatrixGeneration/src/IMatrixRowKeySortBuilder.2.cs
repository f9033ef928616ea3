using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.MatrixGeneration
{
    /// <summary>
    /// Builds the sort key for one matrix row.
    /// </summary>
    public interface IMatrixRowKeySortBuilder
    {
        /// <summary>
        /// Index is the row's position, passed alongside the key when the sort entry is built.
        /// </summary>
        MatrixRowKeySort GetMatrixRowKeySort(MatrixRowKey rowKey, int index);
    }
}
