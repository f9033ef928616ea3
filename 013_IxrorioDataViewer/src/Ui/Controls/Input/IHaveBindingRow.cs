/*
 * Marks objects that expose the MatrixDynamicRow they are bound to.
 */
using Ixrorio.Core.Matrix;

namespace Ixrorio.DataViewer.Ui.Controls.Input
{
    public interface IHaveBindingRow
    {
        MatrixDynamicRow BindingRow { get; }
    }
}
