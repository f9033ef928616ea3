/*
 * Declares a listener that receives a MatrixPropertyEdit after an edit, plus a completion
 * callback.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Core.Matrix
{
    public interface IMatrixOnAfterValueEditListener
    {
        void OnAfterEdit(MatrixPropertyEdit edit, System.Action onCompletedCallback);
    }
}
