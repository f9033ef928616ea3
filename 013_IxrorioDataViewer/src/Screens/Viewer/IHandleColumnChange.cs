/*
 * Contract notified when the column chooser changes; it closes the flyout by default.
 */
using Meldemex.Core.Licensing.Contracts;
using Ixrorio.Core.Matrix;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public interface IHandleColumnChange
    {
        void HandleColumnChooserChange(bool closeFlyout = true);
    }
}
