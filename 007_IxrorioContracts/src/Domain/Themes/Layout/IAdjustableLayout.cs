using Ixrorio.Contracts.Domain.PaperSettings;
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.Themes.Layout
{
    /// <summary>
    /// Layout settings for a printed grid. Only FontSize is settable here, within the minimum and
    /// maximum bounds.
    /// </summary>
    public interface IAdjustableLayout
    {
        /// <summary>
        /// The index of the paper size to use, in Ops Settings.
        /// </summary>
        int PaperSizeSetting { get; }

        /// <summary>
        /// Portrait or Landscape
        /// </summary>
        PageOrientation Orientation { get; }

        /// <summary>
        /// Name of the Font Family to use.
        /// </summary>
        string FontFamily { get; }

        /// <summary>
        /// Size of the Font to use.
        /// </summary>
        int FontSize { get; set; }

        /// <summary>
        /// Min size of the Font to allow.
        /// </summary>
        int FontSizeMinimum { get; }

        /// <summary>
        /// Maximum size of the Font to allow.
        /// </summary>
        int FontSizeMaximum { get; }

        /// <summary>
        /// Margin to leave at the left of the sheet, in paper units.
        /// </summary>
        double LeftMargin { get; }

        /// <summary>
        /// Spacing to leave between grid columns, in paper units.
        /// </summary>
        double ColumnSpacing { get; }

        /// <summary>
        /// Lazy Enumeration of all the column offsets that have been calculated so far. Call recalculate to update the list.
        /// </summary>
        IEnumerable<ColumnWidthInterceptor> GetColumns();
    }
}
