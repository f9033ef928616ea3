/*
 * Supplies a tooltip per property key and whether tooltips show.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public interface IToolTipProvider
    {
        string GetToolTip(MetaPropertyKey key);
        bool ShowTooltips();
    }
}
