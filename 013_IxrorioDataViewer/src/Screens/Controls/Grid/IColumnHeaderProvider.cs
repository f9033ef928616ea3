/*
 * Contract that returns a column's header caption for a given facility code.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Controls.Grid
{
    public interface IColumnHeaderProvider
    {
        string GetColumnHeaderCaption(MetaPropertyKey column, string facilityCode);
    }
}
