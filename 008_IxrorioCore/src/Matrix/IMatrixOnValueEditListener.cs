/*
 * Declares a listener given a MatrixPropertyEdit and a completion callback to invoke.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public interface IMatrixOnValueEditListener
    {
        void OnEdit(MatrixPropertyEdit edit, System.Action onCompletedCallback);
    }
}
