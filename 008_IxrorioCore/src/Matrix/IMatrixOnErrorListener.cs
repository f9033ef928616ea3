/*
 * Declares a listener given an exception with the property and row key involved.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public interface IMatrixOnErrorListener
    {
        void OnError(System.Exception exception, MatrixProperty mp, MatrixRowKey rowKey);
    }
}
