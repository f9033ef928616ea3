/*
 * Immutable pair of a binding prefix string and an optional RelativeSource, set only in the
 * constructor; HasRelativeSource reports whether a source was supplied.
 */
using System.Windows.Data;


namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna {
    public class BaseBindingPrefix {
        public string Value { get; private set; }

        public RelativeSource RelativeSource { get; private set; }

        public BaseBindingPrefix( string value, RelativeSource relativeSource = null ) {
            Value = value;

            RelativeSource = relativeSource;
        }

        public bool HasRelativeSource => RelativeSource != null;
    }
}
