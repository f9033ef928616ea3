/*
 * Each caption kind, whether full, field-computer short or raw, returns the key's property name
 * unchanged, so all headers read the same.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common {
    public class HeaderCaptionResolver : IHeaderCaptionResolver {
        public string GetCaptionFor( MetaPropertyKey key ) {
            return key.PropertyName;
        }

        public string GetFieldComputerShortCaptionFor( MetaPropertyKey key ) {
            return key.PropertyName;
        }

        public string GetRawCaptionFor( MetaPropertyKey key ) {
            return key.PropertyName;
        }
    }
}
