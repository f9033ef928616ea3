/*
 * Carries the layout and styling settings for a dynamic input (editor width, tab order, text
 * wrapping, font, item height, caption colour string, form mode and item orientation) as plain
 * settable values with no defaults or checks.
 */
using System.Windows;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;
using Ixrorio.DataViewer.Ui.Controls.Input.Builder;

namespace Ixrorio.DataViewer.Ui.Controls.Input {
    public class DynaInputBuilderSpecification {
        public double WidthOfEditor { get; set; }
        public int TabOrder { get; set; }
        public TextWrapping Wrapping { get; set; }
        public string CaptionForeground { get; set; }
        public double ItemHeight { get; set; }
        public string FontFamily { get; set; }
        public double FontSize { get; set; }
        public DynaFormMode Mode { get; set; }
        public DynaFormItemOrientation Orientation { get; set; }
    }
}
