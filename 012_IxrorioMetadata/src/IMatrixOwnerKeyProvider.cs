/*
 * Contract mapping a MatrixRowKey and DataLevel to a MatrixOwnerKey.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata
{
    public interface IMatrixOwnerKeyProvider
    {
        MatrixOwnerKey GetMatrixOwnerKey(MatrixRowKey matrixRowKey, DataLevel dataLevel);
    }
}
