/*
 * Each tooltip is simply the key's property name, and ShowTooltips always returns true.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common {
    public class ToolTipProvider : IToolTipProvider {
        public string GetToolTip( MetaPropertyKey key ) {
            return key.PropertyName;
        }

        public bool ShowTooltips() {
            return true;
        }
    }
}
