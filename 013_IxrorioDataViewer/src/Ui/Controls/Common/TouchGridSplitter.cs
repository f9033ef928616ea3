/*
 * Acts as a drag handle that resizes the two star-sized columns and the two star-sized rows of its
 * nearest Grid ancestor. Loaded finds that Grid and Unloaded forgets it. A left-button press
 * captures the mouse, records the pointer position and snapshots both axes. Each move recomputes
 * the sizes from that snapshot, and release or loss of capture ends the drag. Both axes are
 * adjusted on every move, and an axis whose Grid does not have exactly two star definitions is
 * left alone.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Ixrorio.DataViewer.Ui.Controls.Common {
    using Grid = System.Windows.Controls.Grid;
    public class TouchGridSplitter : Canvas {
        public TouchGridSplitter() {
            Loaded += TouchGridSplitterLoaded;
            Unloaded += TouchGridSplitterUnloaded;
        }

        private void TouchGridSplitterLoaded(object sender, RoutedEventArgs e) {
            // Starts at the control itself and climbs the visual tree until a Grid is found; if
            // none exists, Grid ends up null and presses are ignored.
            DependencyObject parent = this;

            while (parent != null && !(parent is Grid)) {
                parent = VisualTreeHelper.GetParent(parent);
            }

            Grid = parent as Grid;
        }

        private void TouchGridSplitterUnloaded(object sender, RoutedEventArgs e) {
            Grid = null;
        }

        private bool InDrag { get; set; }
        private Point StartPosition { get; set; }
        private Dimension HorizontalStart {get; set;}
        private Dimension VerticalStart { get; set; }
        private Grid Grid { get; set; }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e) {
            base.OnMouseLeftButtonDown(e);
            // Without capture, moves outside the control would be missed mid-drag, so the drag
            // only starts if capture succeeds.
            if (Grid == null || !CaptureMouse()) {
                return;
            }

            InDrag = true;
            // Measured relative to the Grid rather than this control, whose own position shifts as
            // the tracks resize.
            StartPosition = e.GetPosition(Grid);
            HorizontalStart = GetDimension(Orientation.Horizontal);
            VerticalStart = GetDimension(Orientation.Vertical);
        }
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e) {
            base.OnMouseLeftButtonUp(e);
            if (!InDrag) {
                return;
            }

            InDrag = false;
            // Releasing capture also raises OnLostMouseCapture, which clears InDrag a second time.
            ReleaseMouseCapture();
        }
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if (!InDrag) {
                return;
            }

            // Deltas run from the press point and are applied to the snapshot taken then, not to
            // the current sizes, so rounding does not accumulate across moves.
            var position = e.GetPosition(Grid);

            UpdateDimension(
                Orientation.Horizontal,  
                HorizontalStart,
                position.X - StartPosition.X);
            UpdateDimension(
                Orientation.Vertical, 
                VerticalStart,
                position.Y - StartPosition.Y);
        }
        protected override void OnLostMouseCapture(MouseEventArgs e) {
            base.OnLostMouseCapture(e);
            // Ends the drag when capture is taken away elsewhere, so later moves do not resize
            // without a held button.
            InDrag = false;
        }

        /// <summary>
        /// Snapshot of one axis: Left is the first star column or top star row, Right the second;
        /// Broken marks an axis that cannot be resized.
        /// </summary>
        private struct Dimension {
            public bool Broken;
            public double LeftPixels;
            public double RightPixels;
            public double LeftStar;
            public double RightStar;
        }

        private Dimension GetDimension(Orientation o) {
            switch (o) {
                case Orientation.Horizontal:
                    var columns =
                        Grid.ColumnDefinitions.Where(def => def.Width.IsStar).ToArray();

                    if (columns.Length != 2) {
                        return new Dimension {Broken = true};
                    }

                    return new Dimension {
                            LeftPixels = columns[0].ActualWidth,
                            LeftStar = columns[0].Width.Value,
                            RightPixels = columns[1].ActualWidth,
                            RightStar = columns[1].Width.Value};
                case Orientation.Vertical:
                    var rows =
                        Grid.RowDefinitions.Where(def => def.Height.IsStar).ToArray();

                    if (rows.Length != 2) {
                        return new Dimension {Broken = true};
                    }

                    return new Dimension {
                            LeftPixels = rows[0].ActualHeight,
                            LeftStar = rows[0].Height.Value,
                            RightPixels = rows[1].ActualHeight,
                            RightStar = rows[1].Height.Value
                        };
            }

            return new Dimension();
        }

        private void SetDimension(Orientation o, double left, double right) {
            switch (o) {
                case Orientation.Horizontal:
                    var columns =
                        Grid.ColumnDefinitions.Where(def => def.Width.IsStar).ToArray();

                    if (columns.Length != 2) {
                        return;
                    }

                    // Pixel sizes are written back as star weights; star tracks share space in
                    // proportion to their weights, so this keeps the dragged split while both
                    // tracks still scale when the Grid resizes.
                    columns[0].Width = new GridLength(left, GridUnitType.Star);
                    columns[1].Width = new GridLength(right, GridUnitType.Star);
                    break;
                case Orientation.Vertical:
                    var rows =
                        Grid.RowDefinitions.Where(def => def.Height.IsStar).ToArray();

                    if (rows.Length != 2) {
                        return;
                    }

                    rows[0].Height = new GridLength(left, GridUnitType.Star);
                    rows[1].Height = new GridLength(right, GridUnitType.Star);
                    break;
            }
        }

        private void UpdateDimension(Orientation o, Dimension dim, double delta) {
            if (dim.Broken) {
                return;
            }

            // Clamping keeps either side from going below zero: with 300 px left, 200 px right and
            // a 250 px drag to the right, delta becomes 200, giving weights 500 and 0.
            if (delta > dim.RightPixels) {
                delta = dim.RightPixels;
            }
            if (delta < -dim.LeftPixels) {
                delta = -dim.LeftPixels;
            }

            var newLeft = dim.LeftPixels + delta;
            var newRight = dim.RightPixels - delta;
            SetDimension(o, newLeft, newRight);
        }
    }
}
