using System;

namespace Ixrorio.DataViewer.Ui.Core.Controls
{
    /// <summary>
    /// Input descriptor that also decides whether a text box spans several lines and how tall it
    /// is.
    /// </summary>
    public class TextEditInputDescriptor : InputDescriptor, ITextEditInputDescriptor
    {
        private const int DefaultSingleRowLineItemHeight = 22;
        private const int DefaultMultiRowLineItemsCount = 3;

        /// <summary>
        /// A column size of exactly this value switches the editor to multi-line.
        /// </summary>
        public static readonly int DefaultMultiLineFieldDataLength = 250;
        private int _singleRowLineItemHeight;

        public TextEditInputDescriptor(IDecimalMask decimalMask, IDateTimeMask dateTimeMask, Type type, DecimalPrecision precision) : base(decimalMask, dateTimeMask, type, precision)
        {
            _singleRowLineItemHeight = DefaultSingleRowLineItemHeight;
        }


        /// <summary>
        /// Are we using a multi line text box
        /// </summary>
        public virtual bool IsMultiLineFieldDataLength
        {
            get
            {
                if (Length != null)
                {
                    // Exact match only; a size of 251 stays single-line.
                    return Length.Value == DefaultMultiLineFieldDataLength;
                }
                return false;
            }
        }

        /// <summary>
        /// Scrolling is enabled only for multi-line editors.
        /// </summary>
        public virtual bool CanContentScroll => RowLineItemsCount > 1;

        /// <summary>
        /// Multi-line entry controls support a fixed number of rows as defined by
        /// <see cref="DefaultMultiRowLineItemsCount" /> all others will be defaulted to 1.
        /// </summary>
        public virtual int RowLineItemsCount => IsMultiLineFieldDataLength ? DefaultMultiRowLineItemsCount : 1;

        /// <summary>
        ///     The height of the text box: the number of rows times the height of a
        ///     single row line item.
        /// </summary>
        public virtual double DesiredItemHeight => RowLineItemsCount * SingleRowLineItemHeight;

        public virtual int SingleRowLineItemHeight
        {
            get { return _singleRowLineItemHeight; }
            // Heights below the default are raised to it, so an item is never shorter than 22.
            // Example: a multi-line box is at least 3 × 22 = 66.
            set { _singleRowLineItemHeight = Math.Max(value, DefaultSingleRowLineItemHeight); }
        }
    }
}
