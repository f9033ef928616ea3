/*
 * Contract that receives a viewer context name and its path.
 */
using Meldemex.Ui.Core.Controls.Buttons;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public interface IRecieveViewerContext
    {
        void NotifyOfContext(string context, string contextPath);
    }
}
