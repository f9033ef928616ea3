/*
 * Supplies the edit mask string used for date and time input.
 */
namespace Ixrorio.DataViewer.Ui.Core.Controls
{
    public interface IDateTimeMask
    {
        string Mask();
    }
}
