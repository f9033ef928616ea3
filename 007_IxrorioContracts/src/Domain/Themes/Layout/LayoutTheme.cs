/*
 * Adapts PaperSettings and LayoutContent columns to IAdjustableLayout, turning nullable settings
 * into plain values. When Settings is missing, each getter falls back to zero, Portrait or null.
 * GetColumns hands out interceptors that read and write each column's Width, so width changes
 * persist in Content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Contracts.Domain.PaperSettings;

namespace Ixrorio.Contracts.Domain.Themes.Layout
{
    public class LayoutTheme : IAdjustableLayout
    {
        public PaperSettings.PaperSettings Settings { get; set; }

        public LayoutContent[] Content { get; set; }

        public int PaperSizeSetting
        {
            get
            {
                return Settings?.Paper ?? 0;
            }
        }

        public PageOrientation Orientation
        {
            get
            {
                // Parses the int's string form, so an Orientation of 1 maps to the PageOrientation
                // member whose value is 1.
                return Settings != null
                    ? (PageOrientation)Enum.Parse(typeof(PageOrientation), Settings.Orientation.ToString())
                    : PageOrientation.Portrait;
            }
        }

        public String FontFamily
        {
            get
            {
                return Settings?.Font;
            }
        }

        public int FontSize
        {
            // The cast truncates toward zero, so a stored 10.7 reads as 10; the setter does
            // nothing when Settings is null.
            get { return (int) (Settings?.FontSize ?? 0); }
            set
            {
                if (Settings == null)
                    return;
                Settings.FontSize = value;
            }
        }

        public int FontSizeMinimum
        {
            get { return (int)(Settings?.FontSizeMinimum ?? 0); }
        }

        public int FontSizeMaximum
        {
            get { return (int)(Settings?.FontSizeMaximum ?? 0); }
        }

        public double LeftMargin
        {
            get { return (double) (Settings?.Margin ?? 0); }
        }

        public double ColumnSpacing
        {
            get { return Settings?.Gap ?? 0; }
        }

        public IEnumerable<ColumnWidthInterceptor> GetColumns()
        {
            // Returns null, not an empty sequence, when Content is null. The query is lazy, so
            // each enumeration builds new interceptors, and a missing Width reads as 0.
            return Content?.Select(x => new ColumnWidthInterceptor(
                new Ixrorio.Core.Primitives.MetaPropertyKey(new Ixrorio.Core.Primitives.MetaParentKey(x.PropertyKey.ParentName),
                    x.PropertyKey.PropertyName),
                () => x.Width.GetValueOrDefault(),
                y => x.Width = y));
        }
    }
}
