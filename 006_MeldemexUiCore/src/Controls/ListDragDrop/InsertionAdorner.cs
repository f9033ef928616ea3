using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace Meldemex.Ui.Core.Controls.ListDragDrop
{
    /// <summary>
    /// Marks where a dragged item will be inserted: a line along the near edge (IsInFirstHalf) or
    /// the far edge of the target item container, horizontal for vertical lists.
    /// </summary>
    public class InsertionAdorner : Adorner
    {
        private readonly bool _isSeparatorHorizontal;
        private readonly AdornerLayer _adornerLayer;
        private static readonly Pen Pen = new Pen(Brushes.Gray, 2);

        public InsertionAdorner(bool isSeparatorHorizontal, bool isInFirstHalf, UIElement adornedElement, AdornerLayer adornerLayer)
            : base(adornedElement)
        {
            _isSeparatorHorizontal = isSeparatorHorizontal;
            IsInFirstHalf = isInFirstHalf;
            _adornerLayer = adornerLayer;
            IsHitTestVisible = false;
            _adornerLayer.Add(this);
        }

        public bool IsInFirstHalf { get; set; }

        protected override void OnRender(DrawingContext drawingContext)
        {
            var size = AdornedElement.RenderSize;
            Point start, end;
            if (_isSeparatorHorizontal)
            {
                var y = IsInFirstHalf ? 0 : size.Height;
                start = new Point(0, y);
                end = new Point(size.Width, y);
            }
            else
            {
                var x = IsInFirstHalf ? 0 : size.Width;
                start = new Point(x, 0);
                end = new Point(x, size.Height);
            }
            drawingContext.DrawLine(Pen, start, end);
        }

        public void Detach()
        {
            _adornerLayer.Remove(this);
        }
    }
}
